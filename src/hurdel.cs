using System.Collections.Generic;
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
    // The count of each trigger whose Dest is still to run, oldest first.
    readonly Queue<int> pending = new Queue<int>();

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
            // count records which trigger came last; through pending, Dest destroys that set.
            count = 1;
            foreach (GameObject obj in RedTrain)
            {
                obj.SetActive(true);
            }

            pending.Enqueue(count);
            Invoke("Dest", 15f);

        }


        else if (col.tag == "abc1")
        {
            Debug.Log("2train");
            count = 2;

            foreach (GameObject obj in RedTrain2)
            {
                obj.SetActive(true);
            }
            pending.Enqueue(count);
            Invoke("Dest", 15f);


        }
        else if (col.tag == "abc2")
        {
            count = 3;
            foreach (GameObject obj in RedTrain3)
            {
                obj.SetActive(true);
            }
            pending.Enqueue(count);
            Invoke("Dest", 15f);


        }

        else if (col.tag == "abc3")
        {

            count = 4;
            foreach (GameObject obj in RedTrain4)
            {
                obj.SetActive(true);
            }
            pending.Enqueue(count);
            Invoke("Dest", 15f);



        }



    }

    /// <summary>
    /// Destroys the set of the trigger that called it 15 s before.
    /// </summary>
    void Dest()
    {
        int count = pending.Dequeue();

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
