using UnityEngine;

public class Gem : MonoBehaviour
{
    public static int Gems;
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
            // Deactivating stops this gem from triggering again.
            gameObject.SetActive(false);
            // Gems is static, shared by every gem, and shown by GemShow.
            Gems = Gems + 50;
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            
        }
    }
}
