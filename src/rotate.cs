using UnityEngine;
using DG.Tweening;

public class rotate : MonoBehaviour {

    public Transform target;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Fixed 0.1 degrees per frame, so orbit speed varies with frame rate.
        transform.RotateAround(target.position, Vector3.up, 0.1f);


    }
}
