using UnityEngine;

public class CheckPoint3 : MonoBehaviour
{
    public GameObject Child;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "InnerPlayer")
        {
            // LevelFail reads this saved index; the collider is then turned off so it fires once
            // per load.
            PlayerPrefs.SetInt("Checkpoint", 3);
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Child.SetActive(false);
        }
    }
}
