/*
 * Acts as a fail trigger. When the player's inner collider enters, it raises the static Check flag
 * matching the saved Checkpoint (1 to 5); if none of those is saved, it shows the fail dialog and
 * requests an ad instead. AllowRespawn raises the same flag at once and arms a one-shot respawning
 * flag. Start clears all these flags on each scene load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
 
using GoogleMobileAds.Api;
public class LevelFail : MonoBehaviour
{
    public GameObject FailDialouge;
    public static bool Check1;
    public static bool Check2;
    public static bool Check3;
    public static bool Check4;
    public static bool Check5;
    /// <summary>
    /// While this is true, the next trigger entry of any collider is handled, not just InnerPlayer;
    /// it is cleared after that one entry.
    /// </summary>
    private bool respawning;
    // Start is called before the first frame update
    void Start()
    {
        Check1 = false;
        Check2 = false;
        Check3 = false;
        Check4 = false;
        Check5 = false;
        respawning = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "InnerPlayer" || respawning)
        {
            if(PlayerPrefs.GetInt("Checkpoint") == 1)
            {
                Check1 = true;
            }
            if (PlayerPrefs.GetInt("Checkpoint") == 2)
            {
                Check2 = true;
            }
            if (PlayerPrefs.GetInt("Checkpoint") == 3)
            {
                Check3 = true;
            }
            if (PlayerPrefs.GetInt("Checkpoint") == 4)
            {
                Check4 = true;
            }
            if (PlayerPrefs.GetInt("Checkpoint") == 5)
            {
                Check5 = true;
            }
            // A missing Checkpoint key reads as 0, for example after Retry or Home deleted it, so
            // the player fails outright; with Checkpoint 3, only Check3 is set and no dialog
            // shows.
            if (PlayerPrefs.GetInt("Checkpoint") != 1 && PlayerPrefs.GetInt("Checkpoint") != 2 && PlayerPrefs.GetInt("Checkpoint") != 3 && PlayerPrefs.GetInt("Checkpoint") != 4 && PlayerPrefs.GetInt("Checkpoint") != 5)
            {
                FailDialouge.SetActive(true);
              AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();

            }
            respawning = false;
           
        }
    }
    public void AllowRespawn()
    {
        respawning = true;
        if (PlayerPrefs.GetInt("Checkpoint") == 1)
        {
            Check1 = true;
        }
        if (PlayerPrefs.GetInt("Checkpoint") == 2)
        {
            Check2 = true;
        }
        if (PlayerPrefs.GetInt("Checkpoint") == 3)
        {
            Check3 = true;
        }
        if (PlayerPrefs.GetInt("Checkpoint") == 4)
        {
            Check4 = true;
        }
        if (PlayerPrefs.GetInt("Checkpoint") == 5)
        {
            Check5 = true;
        }
    }

}
