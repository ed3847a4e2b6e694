/*
 * Runs the main menu: it sets global audio from a static sound flag, shows a loading panel for
 * five seconds while ads are placed, then swaps to the menu banner. Setting and back switch
 * banners around the settings panel. The on and off handlers toggle audio and keep only the
 * opposite button pressable. play clears the menu banners and loads TrainSelection.
 * GameManager.adMobBool, which TrainSelection.Back sets, lets an interstitial show once during the
 * loading window.
 */
using UnityEngine;
using UnityEngine.UI;

public class Main : MonoBehaviour
{
    public GameObject SettingPanel,mainpanel,LoadingPanel;
    public GameObject backbtn;

    public static bool buttonSelected;
    public static bool steeringSelected;
    public static bool tilrSelected;


    /// <summary>
    /// Static, so the choice survives scene loads but lives only in memory. It starts true, so
    /// audio is on at first launch.
    /// </summary>
    public static bool sound = true;

    public Button On, Off;

    float timer;

    bool adBool;

    /// <summary>
    /// Runs before Start, so AudioListener.pause already matches sound when Start reads it to set
    /// the button states.
    /// </summary>
    void Awake()
    {
        if (sound == false)
        {
            AudioListener.pause = true;
        }
        else
        {
            AudioListener.pause = false;
        }
    }

    bool once,once1;

    // Use this for initialization
    void Start()
    {
        once = true;
        once1 = true;
        adBool = true;
        Time.timeScale = 1;
        // Five seconds of loading; Update counts this down.
        timer = 5;

        // Disables the button for the state already in force, so only the opposite toggle can be
        // pressed.
        if (AudioListener.pause)
        {
            Off.interactable = false;
        }
        else
        {
            On.interactable = false;
        }

        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
        StartApp.StartAppWrapper.showSplash();
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().loadInterstitial();
        admob.Admob.Instance().removeBanner("lvlselect3");
    }

    // Update is called once per frame
    void Update()
    {
        // The timer keeps going below zero; only its sign is tested below.
        timer -= Time.deltaTime;

        if (timer >0)
        {
            // once limits the loading banner request to the first frame of the window.
            if (once == true)
            {
                admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "main4");
                once = false;
            }

            // If no interstitial is ready within the five seconds, the flag stays true and the ad
            // is skipped. Once one is shown, clearing the flag stops it from showing again.
            if (GameManager.adMobBool == true && admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                GameManager.adMobBool = false;
            }

            LoadingPanel.SetActive(true);

        }

        // After the timer expires, the loading banner is removed every frame; once, a settings
        // banner opened during loading is removed and the menu banner is shown.
        if (timer <=0)
        {
            LoadingPanel.SetActive(false);
            admob.Admob.Instance().removeBanner("main4");
            if (once1 == true)
            {
                admob.Admob.Instance().removeBanner("main3");
                admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "main1");
                once1 = false;
            }
        }
    }

    /// <summary>
    /// Replaces banner "main2" with a bottom "main3" banner for the settings panel; back() reverses
    /// this.
    /// </summary>
    public void Setting()
    {
        admob.Admob.Instance().removeBanner("main2");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.IABBanner, admob.AdPosition.BOTTOM_RIGHT, 0, "main3");
        SettingPanel.SetActive(true);
    }
    /// <summary>
    /// Removes both menu banners before the scene changes.
    /// </summary>
    public void play()
    {
        admob.Admob.Instance().removeBanner("main1");
        admob.Admob.Instance().removeBanner("main2");
        Application.LoadLevel("TrainSelection");
    }
    public void back()
    {
        // Restores the menu banner that Update's once1 block first showed.
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "main1");
        admob.Admob.Instance().removeBanner("main3");
        SettingPanel.SetActive(false);
        
    }



    /// <summary>
    /// Updates both the static flag and the listener, so the state holds when this scene reloads
    /// and Awake runs again.
    /// </summary>
    public void on()
    {
        sound = true;
        AudioListener.pause = false;

        On.interactable = false;
        Off.interactable = true;
    }
    public void off()
    {
        sound = false;
        AudioListener.pause = true;

        Off.interactable = false;
        On.interactable = true;
    }

    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.locomotive.Train.driving.Sim");
    }
    public void Privacypolicy()
    {
        Application.OpenURL("https://studio.example/p/privacy-policy.html");
    }
}
