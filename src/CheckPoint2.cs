using UnityEngine;

public class CheckPoint2 : MonoBehaviour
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
            // LevelFail reads this saved index to choose respawn over failure.
            PlayerPrefs.SetInt("Checkpoint", 2);
            // Disabled so this checkpoint fires only once per scene load.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Child.SetActive(false);
            print("Checkpoint is " + PlayerPrefs.GetInt("Checkpoint"));
        }
    }
}
