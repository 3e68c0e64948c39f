using UnityEngine;
using UnityEngine.UI;

public class TimeShow : MonoBehaviour {
	public Text time;
	public AllowedTime t;
	// Use this for initialization
	void Start ()
	{
	 
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The "f0" format rounds to whole units, e.g. 12.6 shows as 13.
		time.text = t.time.ToString ("f0");
	}

}
