/*
 * When the train enters "ChMove" or "ChMove1" triggers, the matching character group turns and
 * walks toward Traincube. Half a second later, the group's animators switch from idle to walk and
 * GameManager.time is set false; charadestroy later sets it true. An "image1" trigger shows imag
 * for 1.5 seconds.
 */
using UnityEngine;

public class charaMoveTrain : MonoBehaviour {


    public GameObject Traincube;
    public GameObject imag;
    public GameObject[] character;
    public Animator[] a;
    bool move;
    public GameObject[] character1;
    public Animator[] a1;
    bool move1;
    // Use this for initialization
    void Start () {
        move = false;
        move1 = false;
	}
	
	// Update is called once per frame
	void Update () {

        // move is never reset, so the characters track Traincube every frame from then on.
        if (move == true)
        {
            foreach (GameObject obj in character)
            {
                obj.transform.LookAt(Traincube.transform);
                // Moves at 1 unit per second and stops exactly at the target without overshooting.
                obj.transform.position = Vector3.MoveTowards(obj.transform.position, Traincube.transform.position, 1 * Time.deltaTime);
            }
           
        }
        if (move1 == true)
        {
            foreach (GameObject obj in character1)
            {
                obj.transform.LookAt(Traincube.transform);
                obj.transform.position = Vector3.MoveTowards(obj.transform.position, Traincube.transform.position, 1 * Time.deltaTime);
            }
        } 
      

    }

    void OnTriggerEnter(Collider col)
    {

        if (col.tag == "ChMove")
        {
            move = true;
            // Invoke calls by method name, so the string must match the method.
            Invoke("Charawalk", 0.5f);

        }
        if (col.tag == "ChMove1")
        {
            move1 = true;
            Invoke("Charawalk1", 0.5f);

        }

        if (col.tag == "image1")
        {
            imag.SetActive(true);
            Invoke("image1", 1.5f);
        }
    }


   

    void Charawalk()
    {
        foreach (Animator obj in a)
        {
            // With an empty animator array, the loop never runs and the flag stays unchanged.
            GameManager.time = false;
            // "Idel" and "Walk" must match the animator parameter names as spelled.
            obj.SetBool("Idel", false);
            obj.SetBool("Walk", true);
        }
    }

    void Charawalk1()
    {
        foreach (Animator obj in a1)
        {
            GameManager.time = false;
            obj.SetBool("Idel", false);
            obj.SetBool("Walk", true);
        }
    }

    void image1()
    {
        imag.SetActive(false);
    }
   

}
