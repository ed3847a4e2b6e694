/*
 * Runs a train colour picker. index cycles through the TrainColor textures and applies the current
 * one to all three body meshes. Colours 1–3 are locked until bought with the coin balance stored
 * under PlayerPrefs "abc", and purchases are recorded as Train1–Train3 flags. Update re-reads the
 * balance and flags every frame, so a purchase shows at once. Select saves the choice and loads
 * LevelSelection. Back sets GameManager.adMobBool so the main menu shows an interstitial.
 */
using UnityEngine;
using UnityEngine.UI;


public class TrainSelection : MonoBehaviour
{
    public GameObject Body1;
    public GameObject Body2;
    public GameObject Body3;
    public GameObject selectButton;
    public GameObject buyButton;

    public GameObject Locker;
    public GameObject unlockCars;

    public Texture[] TrainColor;
    /// <summary>
    /// 0 is the free colour and 1–3 are priced; both arrow handlers wrap around.
    /// </summary>
    int index;

    int total;


    public Text LockerAmount;

    public Text TotalAmount;

    // Use this for initialization
    void Start()
    {
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "TrainlT");
        admob.Admob.Instance().removeBanner("lvlselect3");
        index = 0;
        total = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // GetInt returns 0 for a missing key, so a new player shows a balance of 0.
        total = PlayerPrefs.GetInt("abc");

        TotalAmount.text = total.ToString();

        Body1.GetComponent<MeshRenderer>().material.mainTexture = TrainColor[index];
        Body2.GetComponent<MeshRenderer>().material.mainTexture = TrainColor[index];
        Body3.GetComponent<MeshRenderer>().material.mainTexture = TrainColor[index];

        // Colour 0 always shows the select button, with no lock or price.
        if (index == 0)
        {
            selectButton.SetActive(true);
            Locker.SetActive(false);
            buyButton.SetActive(false);
            LockerAmount.text = string.Empty;


        }

        
        // These prices must match the amounts Buy checks and subtracts.
        if (index == 1 && PlayerPrefs.GetInt("Train1") != 1)
        {
            selectButton.SetActive(false);
            buyButton.SetActive(true);
            Locker.SetActive(true);
            LockerAmount.text = "700";
        }
        

        if (index == 2 && PlayerPrefs.GetInt("Train2") != 1)
        {
            selectButton.SetActive(false);
            buyButton.SetActive(true);
            Locker.SetActive(true);
            LockerAmount.text = "1200";
        }

        if (index == 3 && PlayerPrefs.GetInt("Train3") != 1)
        {
            selectButton.SetActive(false);
            Locker.SetActive(true);
            buyButton.SetActive(true);
            LockerAmount.text = "1500";
        }


        if (index == 1 && PlayerPrefs.GetInt("Train1") == 1)
        {
            selectButton.SetActive(true);
            Locker.SetActive(false);
            buyButton.SetActive(false);
            LockerAmount.text = string.Empty;

        }

        // unlockCars is hidden only when colour 2 or 3 is owned.
        if (index == 2 && PlayerPrefs.GetInt("Train2") == 1)
        {
            selectButton.SetActive(true);
            Locker.SetActive(false);
            buyButton.SetActive(false);
            LockerAmount.text = string.Empty;
            unlockCars.SetActive(false);
        }

        if (index == 3 && PlayerPrefs.GetInt("Train3") == 1)
        {
            selectButton.SetActive(true);
            Locker.SetActive(false);
            buyButton.SetActive(false);
            LockerAmount.text = string.Empty;
            unlockCars.SetActive(false);
        }


    }

    /// <summary>
    /// With four textures, index 3 wraps to 0.
    /// </summary>
    public void NextTruckcolor()
    {
        if (index >= TrainColor.Length - 1)
        {
            index = 0;
        }
        else
        {
            index++;
        }
    }
    /// <summary>
    /// With four textures, index 0 wraps to 3.
    /// </summary>
    public void PreviousTruckcolor()
    {
        if (index <= 0)
        {
            index = TrainColor.Length - 1;
        }
        else
        {
            index--;
        }
    }

    public void Select()
    {
        admob.Admob.Instance().removeBanner("TrainlT");
        admob.Admob.Instance().removeBanner("TrainlB");
        // Stores the chosen texture index before the scene change.
        PlayerPrefs.SetInt("TrainColor", index);
        Application.LoadLevel("LevelSelection");
    }

    /// <summary>
    /// Example: total 1000 at index 1 passes the 700 check, so 300 is saved and Train1 is set to 1;
    /// on the next frame Update shows the select button. If total is short, nothing changes.
    /// </summary>
    public void Buy()
    {
        if (index == 1 && total >= 700)
        {
            total = total - 700;
            PlayerPrefs.SetInt("abc", total);
            PlayerPrefs.SetInt("Train1", 1);
        }
        if (index == 2 && total >= 1200)
        {
            total = total - 1200;
            PlayerPrefs.SetInt("abc", total);
            PlayerPrefs.SetInt("Train2", 1);
        }
        if (index == 3 && total >= 1500)
        {
            total = total - 1500;
            PlayerPrefs.SetInt("abc", total);
            PlayerPrefs.SetInt("Train3", 1);
        }


    }

    

    public void Back()
    {
        admob.Admob.Instance().removeBanner("TrainlT");
        admob.Admob.Instance().removeBanner("TrainlB");
        // Makes the main menu try an interstitial during its loading window.
        GameManager.adMobBool = true;
        Application.LoadLevel("MainNew");
    }
}
