/*
 * Watches the static LevelFail.Check3 flag and clears it when it is set, so each raise gives one
 * respawn. On each raise, the Player-tagged car is moved to this object's position and rotation
 * and its RCC_CarControllerV3 speed is zeroed. The car's Rigidbody stays kinematic for 0.2 seconds
 * until OtherWait restores physics. The car is looked up two seconds after Start.
 */
using UnityEngine;

public class ReSpawn3 : MonoBehaviour {
    public GameObject Car;
	void Start ()
    {
        Invoke("Wait", 2f);
	}
	
	void Update ()
    {
        if(LevelFail.Check3)
        {
            LevelFail.Check3 = false;
            Car.GetComponent<Rigidbody>().isKinematic = true;
            Invoke("OtherWait", 0.2f);

            Car.GetComponent<RCC_CarControllerV3>().speed = 0f;

            Car.GetComponent<RCC_CarControllerV3>().speed = 0f;

            Car.transform.rotation = this.gameObject.transform.rotation;

            Car.GetComponent<RCC_CarControllerV3>().speed = 0f;

            Car.transform.position = this.gameObject.transform.position;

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
