/*
 * When LevelFail.Check1 is set, Update clears it and moves the Player-tagged car to this object's
 * position and rotation. It then makes the car's Rigidbody kinematic for 0.2 seconds and zeroes
 * its speed. The car is found by tag two seconds after Start.
 */
using UnityEngine;

public class ReSwapn : MonoBehaviour {
    public GameObject Car;
    void Start ()
    {
        Invoke("Wait", 2f);
	}
	
	void Update ()
    {
	    if(LevelFail.Check1)
        {
            print("I am here");
            LevelFail.Check1 = false;
            Car.transform.position = this.gameObject.transform.position;
            Car.transform.rotation = this.gameObject.transform.rotation;
            Car.GetComponent<Rigidbody>().isKinematic = true;
            Invoke("OtherWait", 0.2f);
            Car.GetComponent<RCC_CarControllerV3>().speed = 0f;


        }
	}
    void Wait()
    {
        Car = GameObject.FindWithTag("Player");
    }
    void OtherWait()
    {
        Car.GetComponent<Rigidbody>().isKinematic = false;
    }
}
