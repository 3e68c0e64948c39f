using UnityEngine;

public class BearTrap : MonoBehaviour
{
    public GameObject[] tires;
    public GameObject PuncturePanel;
    // Start is called before the first frame update
    void Start()
    {
        // The tire list is gathered once, so FrontColliders objects created later are not
        // affected.
        tires = GameObject.FindGameObjectsWithTag("FrontColliders");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "FrontTires")
        {
            foreach (GameObject tire in tires)
            {
                // Every listed wheel is disabled, whichever tire hit.
                tire.GetComponent<WheelCollider>().enabled = false;
            }
        }
    }

}
