/*
 * Settles one result per trigger: the first InnerPlayer or CompetitatorCollider collider to enter
 * clears adsProb, and the other collider is then ignored. A player entry shows success after a
 * second, requests an ad and advances levelnumberMission. A competitor entry shows the fail panel
 * at once, and both results nearly stop time.
 */
using UnityEngine;

public class SuccessFreemode : MonoBehaviour
{
    public GameObject SuccessPanel;
    public GameObject FailPanel;
    private bool adsProb;
    // Use this for initialization
    void Start()
    {
        adsProb = true;
    }

    // Update is called once per frame
    void Update()
    {
    }






    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "InnerPlayer" && adsProb)
        {
            adsProb = false;
            Invoke("Wait", 1f);

        }
        if (other.gameObject.tag == "CompetitatorCollider" && adsProb)
        {
            adsProb = false;
            Time.timeScale = 0.0001f;
            FailPanel.SetActive(true);
        }
    }

    void Wait()
    {
        SuccessPanel.SetActive(true);
        AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();
        // Caps the level at 10: a stored 4 becomes 5, a 10 is written back unchanged and a value
        // above 10 is left alone.
        if (PlayerPrefs.GetInt("levelnumberMission") < 10)
        {
            PlayerPrefs.SetInt("levelnumberMission", PlayerPrefs.GetInt("levelnumberMission") + 1);
        }
        else if (PlayerPrefs.GetInt("levelnumberMission") == 10)
        {
            PlayerPrefs.SetInt("levelnumberMission", PlayerPrefs.GetInt("levelnumberMission"));
        }
        Time.timeScale = 0.0001f;
     

    }
}
