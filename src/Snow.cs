/*
 * Moves this object with the Player-tagged object each frame, matching position and rotation, once
 * Wait has found it 0.02 seconds after Start and set allow.
 */
using UnityEngine;

public class Snow : MonoBehaviour {
    public GameObject car;
    private bool allow;
    void Start()
    {
        allow = false;
        Invoke("Wait", 0.02f);
    }

    // Update is called once per frame
    void Update()
    {
        if (allow)
        {
            this.gameObject.transform.position = car.transform.position;
            this.gameObject.transform.rotation = car.gameObject.transform.rotation;
        }
    }
    void Wait()
    {
        car = GameObject.FindWithTag("Player");
        allow = true;
    }
}
