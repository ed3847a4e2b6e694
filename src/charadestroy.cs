/*
 * One second after a "dest" or "dest1" trigger, hides the matching character group, plays "barear"
 * on its barrier, hides its plan object, and sets GameManager.time true.
 */
using UnityEngine;

public class charadestroy : MonoBehaviour {

    public GameObject barear;
    public GameObject plan;

    public GameObject barear1;
    public GameObject plan1;

    public GameObject[] character;
    public GameObject[] character1;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "dest")
        {
            // Each trigger entry queues its own delayed call, so repeated entries run destMan
            // again.
            Invoke("destMan", 1);
           
        }

        if(col.tag == "dest1")
        {
            Invoke("destMan1", 1);
           
        }
    }

    void destMan()
    {
        foreach (GameObject obj in character)
        {
            obj.SetActive(false);
        }
        barear.GetComponent<Animation>().Play("barear");
        plan.SetActive(false);
        GameManager.time = true;
    }

    void destMan1()
    {
        foreach (GameObject obj in character1)
        {
            obj.SetActive(false);
        }
        barear1.GetComponent<Animation>().Play("barear");
        plan1.SetActive(false);
        GameManager.time = true;
    }
}
