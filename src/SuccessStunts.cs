/*
 * One second after an object tagged InnerPlayer enters this trigger, shows the success panel,
 * requests an ad, raises the saved levelnumberStunt value up to 10 and nearly stops game time.
 */
using UnityEngine.UI;
using UnityEngine;

public class SuccessStunts : MonoBehaviour {

    public GameObject SuccessPanel;
    /// <summary>
    /// Cleared on the first qualifying entry, so Wait is scheduled only once.
    /// </summary>
    bool adsProb;

	// Use this for initialization
	void Start ()
    
    {
        adsProb = true;
	}
	
	// Update is called once per frame
	void Update () {

        
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "InnerPlayer" && adsProb == true)
        {
            adsProb=false;
            Invoke("Wait", 1f);
        }
       
    }
    void Wait()
    {
        SuccessPanel.SetActive(true);
        AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();
        if (PlayerPrefs.GetInt("levelnumberStunt") < 10)
        {
            PlayerPrefs.SetInt("levelnumberStunt", PlayerPrefs.GetInt("levelnumberStunt") + 1);
        }
        else if (PlayerPrefs.GetInt("levelnumberStunt") == 10)
        {
            PlayerPrefs.SetInt("levelnumberStunt", PlayerPrefs.GetInt("levelnumberStunt"));
            
        }
        // Scaled time barely advances afterward.
        Time.timeScale = 0.0001f;
    }
}
