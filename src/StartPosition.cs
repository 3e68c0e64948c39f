/*
 * Places the Player-tagged object at this object's position and rotation once, 0.2 seconds after
 * Start.
 */
using UnityEngine;

public class StartPosition : MonoBehaviour {
    public GameObject PCar;
    void Start()
    {
        Invoke("Wait", 0.2f);
    }

    // Update is called once per frame
    void Update()
    {

    }
    void Wait()
    {
        PCar = GameObject.FindWithTag("Player");
        PCar.transform.position = this.gameObject.transform.position;
        PCar.transform.rotation = this.gameObject.transform.rotation;
    }
}
