using UnityEngine;

/// <summary>
/// Shows a set of opposing trains for each tagged trigger and destroys them 15 s later.
/// </summary>
public class hurdel : MonoBehaviour
{
    public int count;
    public GameObject[] RedTrain;
    public GameObject[] RedTrain2;
    public GameObject[] RedTrain3;
    public GameObject[] RedTrain4;

    // Use this for initialization
    void Start()
    {
        count = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "abc")
        {
            Debug.Log("1train");
            // count records which trigger came last; Dest uses it to choose the set to destroy.
            count++;
            foreach (GameObject obj in RedTrain)
            {
                obj.SetActive(true);
            }

            Invoke("Dest", 15f);

        }


        else if (col.tag == "abc1")
        {
            Debug.Log("2train");
            count++;

            foreach (GameObject obj in RedTrain2)
            {
                obj.SetActive(true);
            }
            Invoke("Dest", 15f);


        }
        else if (col.tag == "abc2")
        {
            count++;
            foreach (GameObject obj in RedTrain3)
            {
                obj.SetActive(true);
            }
            Invoke("Dest", 15f);


        }

        else if (col.tag == "abc3")
        {

            count++;
            foreach (GameObject obj in RedTrain4)
            {
                obj.SetActive(true);
            }
            Invoke("Dest", 15f);



        }



    }

    /// <summary>
    /// Destroys only the set matching the current count; a count above 4 destroys nothing.
    /// </summary>
    void Dest()
    {

        if (count == 1)
        {
            foreach (GameObject obj in RedTrain)
            {
                Destroy(obj);

            }
        }

        else if (count == 2)
        {
            foreach (GameObject obj in RedTrain2)
            {
                Destroy(obj);

            }
        }

        else if (count == 3)
        {
            foreach (GameObject obj in RedTrain3)
            {
                Destroy(obj);

            }
        }

        else if (count == 4)
        {
            foreach (GameObject obj in RedTrain4)
            {
                Destroy(obj);

            }
        }
    }
}
