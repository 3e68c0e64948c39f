/*
 * Builds a level scene from saved PlayerPrefs choices and hosts the UI button handlers that pause,
 * resume, reload or leave it. Start reads Weather, Mode, the per-mode level number, Car and
 * Controls, activates matching scene objects by index, and sets a countdown on the linked
 * AllowedTime only in mode 1. Update then copies the player car's NoS into a slider each frame, so
 * it relies on Start having found the car. Handlers that leave the scene first set Time.timeScale
 * back to 1 and unpause audio, because both are global and outlive a scene load; several also
 * delete the saved Checkpoint.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
 
using GreyKeys.Scripts;
using UnityEngine.EventSystems;
public class GamePlay : MonoBehaviour
{
    public GameObject[] Conversation;
    public GameObject[] Levels;
    public GameObject[] Cars;
    public GameObject[] Weathers;
    public GameObject[] StartingAreas;
    public Material[] Skyboxes;
    /// <summary>
    /// Position in Conversation for this instance; it starts at 0 again whenever the scene reloads.
    /// </summary>
    private int conversationIndex = 0;
    private bool adsProb;
    /// <summary>
    /// next, mode and skip are static, so they are reachable without a reference and keep their
    /// values across the scene loads done below; Start resets next and skip but not mode.
    /// </summary>
    public static bool next;
    public static bool mode;
    public GameObject PausePanel;
    public AllowedTime T;
    public RCC_Settings C;
    /// <summary>
    /// Instance flag read by AllowedTime each frame; it is true only when Start picked a mode 1
    /// level, which starts the countdown.
    /// </summary>
    public bool Mode;
    public static bool skip;
    public Slider BNos;
    public RCC_CarControllerV3 Vehicles;
    public GameObject[] Other;
    void Start()
    {
        AdsManager.Instance.Nativealargedestroy();
        AdsManager.Instance.nativeadddestroy();
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.ShowSmartBannerAtBottom();
        
        next = false;
        Mode = false;
        skip = false;
        adsProb = true;
        // PlayerPrefs.GetFloat returns 0 for a missing key, so before any volume is saved both
        // this source and the global listener are silent.
        gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("VolumeValue");
        AudioListener.volume = PlayerPrefs.GetFloat("VolumeValue");
        // Weather n (1 to 3) activates Weathers[n - 1]; any other value, including 0 for a missing
        // key, leaves every weather object as the scene had it.
        if (PlayerPrefs.GetInt("Weather") == 1)
        {
            Weathers[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Weather") == 2)
        {
            Weathers[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Weather") == 3)
        {
            Weathers[2].SetActive(true);
        }
        // Mode 1 maps levelnumberFree n (1 to 10) to Levels[n - 1] and gives a time limit in
        // seconds. For example, 5 gives Levels[4] and 110 s. Setting Mode lets AllowedTime count
        // that limit down.
        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            Other[0].SetActive(true);
            StartingAreas[2].SetActive(true);
            RenderSettings.skybox = Skyboxes[0];
            if (PlayerPrefs.GetInt("levelnumberFree") == 1)
            {
                Levels[0].SetActive(true);
                T.time = 100;
                Mode = true;
            }
            if (PlayerPrefs.GetInt("levelnumberFree") == 2)
            {
                Levels[1].SetActive(true);
                T.time = 100;
                Mode = true;
            }
            if (PlayerPrefs.GetInt("levelnumberFree") == 3)
            {
                Levels[2].SetActive(true);
                T.time = 100;
                Mode = true;
            }
            if (PlayerPrefs.GetInt("levelnumberFree") == 4)
            {
                Levels[3].SetActive(true);
                T.time = 100;
                Mode = true;
            }
            if (PlayerPrefs.GetInt("levelnumberFree") == 5)
            {
                Levels[4].SetActive(true);
                T.time = 110;
                Mode = true;
            }
            if (PlayerPrefs.GetInt("levelnumberFree") == 6)
            {
                Levels[5].SetActive(true);
                T.time = 140;
                Mode = true;
            }
            if (PlayerPrefs.GetInt("levelnumberFree") == 7)
            {
                Levels[6].SetActive(true);
                T.time = 140;
                Mode = true;
            }
            if (PlayerPrefs.GetInt("levelnumberFree") == 8)
            {
                Levels[7].SetActive(true);
                T.time = 130;
                Mode = true;
            }
            if (PlayerPrefs.GetInt("levelnumberFree") == 9)
            {
                Levels[8].SetActive(true);
                T.time = 140;
                Mode = true;
            }
            if (PlayerPrefs.GetInt("levelnumberFree") == 10)
            {
                Levels[9].SetActive(true);
                T.time = 150;
                Mode = true;
            }
        }
        // Mode 2 maps levelnumberStunt n to Levels[n + 9], so 3 gives Levels[12]; no time is set
        // and Mode stays false, so no countdown runs.
        if (PlayerPrefs.GetInt("Mode") == 2)
        {
            Other[1].SetActive(true);
            Other[0].SetActive(false);
            StartingAreas[1].SetActive(true);
            RenderSettings.skybox = Skyboxes[1];
            if (PlayerPrefs.GetInt("levelnumberStunt") == 1)
            {
                Levels[10].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberStunt") == 2)
            {               
                Levels[11].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberStunt") == 3)
            {
                Levels[12].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberStunt") == 4)
            {
                Levels[13].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberStunt") == 5)
            {
                Levels[14].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberStunt") == 6)
            {
                Levels[15].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberStunt") == 7)
            {
                Levels[16].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberStunt") == 8)
            {
                Levels[17].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberStunt") == 9)
            {
                Levels[18].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberStunt") == 10)
            {
                 Levels[19].SetActive(true);
            }
            Other[0].SetActive(false);
            
        }
        // Mode 3 maps levelnumberMission n to Levels[n + 19], so 1 gives Levels[20]; like mode 2
        // it has no countdown, and it leaves Other untouched.
        if (PlayerPrefs.GetInt("Mode") == 3)
        {
            StartingAreas[0].SetActive(true);
            RenderSettings.skybox = Skyboxes[2];
            if (PlayerPrefs.GetInt("levelnumberMission") == 1)
            {
                Levels[20].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberMission") == 2)
            {
                Levels[21].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberMission") == 3)
            {
                Levels[22].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberMission") == 4)
            {
                Levels[23].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberMission") == 5)
            {
                Levels[24].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberMission") == 6)
            {
                Levels[25].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberMission") == 7)
            {
                Levels[26].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberMission") == 8)
            {
                Levels[27].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberMission") == 9)
            {
                Levels[28].SetActive(true);
            }
            if (PlayerPrefs.GetInt("levelnumberMission") == 10)
            {
                Levels[29].SetActive(true);
            }
        }
        // Car n (1 to 9) activates Cars[n - 1]; this must run before the Player lookup at the end
        // of Start.
        if (PlayerPrefs.GetInt("Car") == 1)
        {
            Cars[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Car") == 2)
        {
            Cars[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Car") == 3)
        {
            Cars[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Car") == 4)
        {
            Cars[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Car") == 5)
        {
            Cars[4].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Car") == 6)
        {
            Cars[5].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Car") == 7)
        {
            Cars[6].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Car") == 8)
        {
            Cars[7].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Car") == 9)
        {
           Cars[8].SetActive(true);
        }
        // Controls 2 steers with the on-screen wheel and 3 with the accelerometer; 1 and any other
        // value, including a missing key, use neither.
        if (PlayerPrefs.GetInt("Controls") == 1)
        {
            C.useAccelerometerForSteering = false;
            C.useSteeringWheelForSteering = false;
        }
        else if(PlayerPrefs.GetInt("Controls") == 2)
        {
            C.useAccelerometerForSteering = false;
            C.useSteeringWheelForSteering = true;

        }
        else if (PlayerPrefs.GetInt("Controls") == 3)
        {
            C.useAccelerometerForSteering = true;
            C.useSteeringWheelForSteering = false;
        }
        else
        {
            C.useAccelerometerForSteering = false;
            C.useSteeringWheelForSteering = false;
        }
        // This runs after the activation steps above because GameObject.FindWithTag only returns
        // active objects; if no active object is tagged Player it returns null and this line
        // throws.
        Vehicles = GameObject.FindWithTag("Player").GetComponent<RCC_CarControllerV3>();
    }
    void Update()
    {
        // Vehicles is set at the end of Start, so this needs that lookup to have succeeded.
        BNos.value = Vehicles.NoS;
    }
    public void CameraSkip()
    {
        skip = true;
    }
 
    /// <summary>
    /// A near-zero time scale instead of zero slows physics and scaled-time waits to a crawl;
    /// Resume undoes each of these three steps.
    /// </summary>
    public void Pause()
    {
        AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();
       
        AudioListener.pause = true;
        Time.timeScale = 0.000001f;
        PausePanel.SetActive(true);
    }
    public void Resume()
    {
       
        AudioListener.pause = false;
        PausePanel.SetActive(false);
        Time.timeScale = 1f;
    }
    /// <summary>
    /// Reloads the level but keeps the saved Checkpoint, unlike Retry, so LevelFail in the reloaded
    /// scene still reads the same value.
    /// </summary>
    public void Re()
    {
        AdsManager.Instance.HideBanner();
        
        AudioListener.pause = false;
        Time.timeScale = 1f;
        SceneManager.LoadScene("Game");
    }
    /// <summary>
    /// After the key is deleted, PlayerPrefs.GetInt returns 0, so the reloaded level starts with no
    /// checkpoint reached.
    /// </summary>
    public void Retry()
    {
        AdsManager.Instance.HideBanner();
        
        AudioListener.pause = false;
        PlayerPrefs.DeleteKey("Checkpoint");
        Time.timeScale = 1f;
        SceneManager.LoadScene("Game");
    }
    public void Home()
    {
        AdsManager.Instance.HideBanner();
        
        AudioListener.pause = false;
        PlayerPrefs.DeleteKey("Checkpoint");
        Time.timeScale = 1f;
        SceneManager.LoadScene("MainMenu");
    }
    /// <summary>
    /// Normal time is restored before the store page opens, in case the game was paused when this
    /// was pressed.
    /// </summary>
    public void RateUs()
    {
        Time.timeScale = 1f;
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.citydriving");
    }
    /// <summary>
    /// Same cleanup as Home, plus next = true; Start in this class sets next false again the next
    /// time the Game scene loads.
    /// </summary>
    public void Next()
    {
        AdsManager.Instance.HideBanner();
        
        AudioListener.pause = false;
        PlayerPrefs.DeleteKey("Checkpoint");
        Time.timeScale = 1f;
        next = true;
        SceneManager.LoadScene("MainMenu");
    }
    /// <summary>
    /// Same cleanup as Home, plus mode = true; Start in this class does not reset mode.
    /// </summary>
    public void ModeSelection()
    {
        AdsManager.Instance.HideBanner();
        
        AudioListener.pause = false;
        PlayerPrefs.DeleteKey("Checkpoint");
        Time.timeScale = 1f;
        mode = true;
        SceneManager.LoadScene("MainMenu");
    }
    /// <summary>
    /// Saves levelnumber 1 and New 2 before reloading the Game scene, so both are in PlayerPrefs
    /// before the new Start runs.
    /// </summary>
    public void AfterConversation()
    {
        PlayerPrefs.SetInt("levelnumber", 1);
        PlayerPrefs.SetInt("New", 2);
        SceneManager.LoadScene("Game");
    }
    /// <summary>
    /// Shows only Conversation[conversationIndex] and advances it; calling it more than
    /// Conversation.Length times in one scene throws.
    /// </summary>
    public void ConvoWait()
    {
        // conversationIndex is not reset here, so successive calls step through Conversation in
        // array order.
        foreach (GameObject convo in Conversation)
        {
            convo.SetActive(false);
        }
        Conversation[conversationIndex].SetActive(true);
        conversationIndex++;
    }
    
}
