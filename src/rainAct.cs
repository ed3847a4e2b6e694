using UnityEngine;

public class rainAct : MonoBehaviour {
    public GameObject rain;
    // Start is called before the first frame update
    void Start () {
        // Hidden at start; only a "tar"-tagged collider entering the trigger switches it on.
        rain.SetActive (false);
    }

    // Update is called once per frame
    void Update () {
    }

    public void OnTriggerEnter (Collider col) {

        if (col.tag == "tar") {
            rain.SetActive (true);
        }

    }
}
