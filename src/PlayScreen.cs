/*
 * Runs the menu scene by switching panels on and off (main menu, mode, car, level, settings, shop,
 * exit) and storing choices in PlayerPrefs under keys such as Mode, Car, Weather, Controls and the
 * per-mode levelnumber keys. Start reads GamePlay's static next and mode flags to reopen a panel.
 * It then raises each mode's lock count to its level count and unlocks that many level buttons.
 * The car picker steps CarsIndex inside a block of three per mode (0 to 2, 3 to 5, 6 to 8), opened
 * by ProceedRace, ProceedStunt or ProceedMission. Ads then loads the Game scene after a delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayScreen : MonoBehaviour

{
    /// <summary>
    /// Top-level panels; Mainback hides all of these except Loading and then shows MainMenu.
    /// </summary>
    public GameObject MainMenu, CarSelection,ModeSelection, Loading, SettingPanel, Exit,Shop;

    /// <summary>
    /// One level list per mode: element 0, 1 and 2 open for stored Mode 1, 2 and 3.
    /// </summary>
    public GameObject[] LevelSelection;

    /// <summary>
    /// Car previews and CarsRange objects share CarsIndex and are indexed 0 to 8: indexes 0 to 2
    /// belong to Mode 1, 3 to 5 to Mode 2 and 6 to 8 to Mode 3.
    /// </summary>
    public GameObject[] Cars;
    public GameObject[] CarsRange;
    /// <summary>
    /// Element 0 is the back arrow and element 1 the next arrow; WeatherNextBack, SoundNextBack and
    /// ControlNextBack use the same layout.
    /// </summary>
    public GameObject[] NextBack;
    public GameObject[] ModeNextBack;
    public GameObject[] Modes;
    public GameObject[] WeatherNextBack;
    public GameObject[] Weathers;

    public GameObject[] BuyButtons;

    /// <summary>
    /// Lock overlays and level buttons are matched by index within each mode; Start hides the first
    /// locknumber overlays and makes those buttons interactable.
    /// </summary>
    public GameObject[] LockedFree;
    public Button[] InteractibilityFree;
    public GameObject[] LockedStunts;
    public Button[] InteractibilityStunts;
    public GameObject[] LockedMission;
    public Button[] InteractibilityMission;
    /// <summary>
    /// CarsIndex, WeatherIndex and ModeIndex are reset by Start and Mainback; SoundIndex and
    /// ControlIndex are set each time Setting opens.
    /// </summary>
    private int CarsIndex, WeatherIndex, ModeIndex, SoundIndex, ControlIndex;
    public GameObject[] Sounds;
    public GameObject[] SoundNextBack;
    public GameObject[] Controls;
    public GameObject[] ControlNextBack;
    public Slider VolumeBar;
    public GameObject SelectButton;
    void Start()

    {
        // Removes ad views through AdsManager and shows a smart banner at the top while this scene
        // runs.
        AdsManager.Instance.Nativealargedestroy();
        AdsManager.Instance.nativeadddestroy();
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.ShowSmartBannerAtTop();


        // Opens the level list for the stored Mode directly, then clears the flag so it acts only
        // once.
        if (GamePlay.next)
        {
            if (PlayerPrefs.GetInt("Mode") == 1)
            {
                LevelSelection[0].SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mode") == 2)
            {
                LevelSelection[1].SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mode") == 3)
            {
                LevelSelection[2].SetActive(true);
            }
            GamePlay.next = false;
        }
        // Mainback resets every panel and picker and also requests an interstitial; the mode panel
        // then replaces the main menu.
        if (GamePlay.mode)
        {
            Mainback();
            MainMenu.SetActive(false);
            ModeSelection.SetActive(true);
            GamePlay.mode = false;
        }
        CarsIndex = 0;
        WeatherIndex = 0;
        ModeIndex = 0;
     
        #region

        // Lock counts only rise here. For example, levelnumberFree 5 with locknumberFree 3 stores
        // 5, so the loop below unlocks buttons 0 to 4; a lower level number leaves the lock count
        // as it is.
        if (PlayerPrefs.GetInt("locknumberFree") < PlayerPrefs.GetInt("levelnumberFree"))
        {
            PlayerPrefs.SetInt("locknumberFree", PlayerPrefs.GetInt("levelnumberFree"));
        }
        // Every mode unlocks as many buttons as its stored count; the count must not exceed the
        // array length.
        for (int i = 0; i < PlayerPrefs.GetInt("locknumberFree"); i++)
        {
            LockedFree[i].SetActive(false);
            InteractibilityFree[i].interactable = true;
        }

        if (PlayerPrefs.GetInt("locknumberStunt") < PlayerPrefs.GetInt("levelnumberStunt"))
        {
            PlayerPrefs.SetInt("locknumberStunt", PlayerPrefs.GetInt("levelnumberStunt"));
        }
        for (int i = 0; i < PlayerPrefs.GetInt("locknumberStunt"); i++)
        {
            LockedStunts[i].SetActive(false);
            InteractibilityStunts[i].interactable = true;
        }

        if (PlayerPrefs.GetInt("locknumberMission") < PlayerPrefs.GetInt("levelnumberMission"))
        {
            PlayerPrefs.SetInt("locknumberMission", PlayerPrefs.GetInt("levelnumberMission"));
        }
        for (int i = 0; i < PlayerPrefs.GetInt("locknumberMission"); i++)
        {
            LockedMission[i].SetActive(false);
            InteractibilityMission[i].interactable = true;
        }
        #endregion



    }

    void Update()
    {
        // Reads the stored volume each frame, so any change to VolumeValue reaches this
        // AudioSource by the next frame.
        this.gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("VolumeValue");

        // Hides the second and third CarsRange object of each mode's block once that mode's lock
        // count reaches 4 and 7. For example, locknumberStunt 5 hides CarsRange[4] but not [5].
        // The first object of each block (0, 3 and 6) is never hidden here. Because this runs
        // every frame, it also hides again any of these objects that CarsNext turns on.
        if (PlayerPrefs.GetInt("locknumberFree") >= 4)
        {
            CarsRange[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("locknumberFree") >= 7)
        {
            CarsRange[2].SetActive(false);
        }
      
        if (PlayerPrefs.GetInt("locknumberStunt") >= 4)
        {
            CarsRange[4].SetActive(false);
        }
        if (PlayerPrefs.GetInt("locknumberStunt") >= 7)
        {
            CarsRange[5].SetActive(false);
        }
        if (PlayerPrefs.GetInt("locknumberMission") >= 4)
        {
            CarsRange[7].SetActive(false);
        }
        if (PlayerPrefs.GetInt("locknumberMission") >= 7)
        {
            CarsRange[8].SetActive(false);
        }

    }
    public void Shopping()
    {
       
        
        Shop.SetActive(true);
    }
    public void Play()

    {

        MainMenu.SetActive(false);
        ModeSelection.SetActive(true);


    }

    public void ExitPanel()
    {
        // Requests an ad through AdsManager before the exit panel replaces the main menu.
        AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();
        MainMenu.SetActive(false);
        Exit.SetActive(true);
    }
    /// <summary>
    /// Hides every panel, car preview, CarsRange object and buy button, shows MainMenu and zeroes
    /// the car, weather and mode indexes. SettingBack, Buttons, Steering, Tilt and Start all return
    /// through here, and each call also requests an interstitial.
    /// </summary>
    public void Mainback()
    {
        CarSelection.SetActive(false);
      
        ModeSelection.SetActive(false);
        SettingPanel.SetActive(false);
        Shop.SetActive(false);
        foreach (GameObject obj in LevelSelection)
        {
            obj.SetActive(false);
        }
        Exit.SetActive(false);

        foreach (GameObject obj in Cars)
        {
            obj.SetActive(false);
        }
        foreach (GameObject obj in CarsRange)
        {
            obj.SetActive(false);
        }

        foreach (GameObject obj in BuyButtons)
        {
            obj.SetActive(false);

        }
        MainMenu.SetActive(true);
        ModeIndex = 0;
        WeatherIndex = 0;
        CarsIndex = 0;
        AdsManager.Instance.ShowInterstitial();
       

    }

    /// <summary>
    /// Sets the sound picker from the live AudioListener.pause state (paused gives option 1,
    /// playing gives option 0) and shows only the arrow that leads away from that end. The control
    /// picker always restarts at option 0, whatever Controls was saved as.
    /// </summary>
    public void Setting()

    {
        SettingPanel.SetActive(true);
        MainMenu.SetActive(false);
        foreach (GameObject obj in Sounds)
        {
            obj.SetActive(false);
        }
        SoundIndex = AudioListener.pause ? 1 : 0;
        SoundNextBack[0].SetActive(SoundIndex == 1);
        SoundNextBack[1].SetActive(SoundIndex == 0);
        Sounds[SoundIndex].SetActive(true);
        foreach(GameObject obj in Controls)
        {
            obj.SetActive(false);
        }
        ControlNextBack[0].SetActive(false);
        ControlNextBack[1].SetActive(true);
        Controls[0].SetActive(true);
        ControlIndex = 0;
    }

    public void Quit()

    {

        Application.Quit();

    }

    /// <summary>
    /// Closes the car picker and opens the level list for the stored Mode; a Mode other than 1, 2
    /// or 3 leaves no level list open.
    /// </summary>
    public void CarSelected()

    {
        CarSelection.SetActive(false);

        foreach (GameObject obj in Cars)
        {
            obj.SetActive(false);
        }
        foreach (GameObject obj in CarsRange)
        {
            obj.SetActive(false);
        }
      

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            LevelSelection[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Mode") == 2)
        {
            LevelSelection[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Mode") == 3)
        {
            LevelSelection[2].SetActive(true);
        }
    }
    /// <summary>
    /// Stores the car as CarsIndex plus one, so indexes 0 to 8 become Car 1 to 9, and the weather
    /// as WeatherIndex plus one. The car index is reset afterward, so the picker must be reopened
    /// through a Proceed method.
    /// </summary>
    public void SelectedCar()

    {
        PlayerPrefs.SetInt("Weather", WeatherIndex + 1);

        if (CarsIndex == 0)
        {
            PlayerPrefs.SetInt("Car", 1);
        }
        if (CarsIndex == 1)
        {
            PlayerPrefs.SetInt("Car", 2);
        }
        if (CarsIndex == 2)
        {
            PlayerPrefs.SetInt("Car", 3);
        }
        if (CarsIndex == 3)
        {
            PlayerPrefs.SetInt("Car", 4);
        }
        if (CarsIndex == 4)
        {
            PlayerPrefs.SetInt("Car", 5);
        }
        if (CarsIndex == 5)
        {
            PlayerPrefs.SetInt("Car", 6);
        }
        if (CarsIndex == 6)
        {
            PlayerPrefs.SetInt("Car", 7);
        }
        if (CarsIndex == 7)
        {
            PlayerPrefs.SetInt("Car", 8);
        }
        if (CarsIndex == 8)
        {
            PlayerPrefs.SetInt("Car", 9);
        }
        CarsIndex = 0;
    }
    /// <summary>
    /// Moves one car forward and hides the next arrow at the end of the mode's block: Mode 1 stops
    /// at 2, Mode 2 at 5 and Mode 3 at 8. For example, ProceedStunt starts at 3, and two calls
    /// reach 5 and hide the arrow. CarsIndex is not clamped here, so it stays inside the block only
    /// because that arrow is hidden.
    /// </summary>
    public void CarsNext()
    {

        Cars[CarsIndex].SetActive(false);
        CarsRange[CarsIndex].SetActive(false);
        CarsIndex++;
        if (PlayerPrefs.GetInt("Mode") == 1 && CarsIndex==2)
        {
            NextBack[1].SetActive(false);

        }
        else if (PlayerPrefs.GetInt("Mode") == 2 && CarsIndex == 5)
        {
            NextBack[1].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3 && CarsIndex == 8)
        {
            NextBack[1].SetActive(false);
        }

        // Holds after every increment, so the back arrow reappears as soon as the picker leaves
        // its first car.
        if (CarsIndex >= 1)

        {

            NextBack[0].SetActive(true);

        }

        Cars[CarsIndex].SetActive(true);
        CarsRange[CarsIndex].SetActive(true);


    }

    /// <summary>
    /// Mirrors CarsNext. The back arrow hides at the block's first car (0, 3 or 6), and the next
    /// arrow is shown again because every index up to 8 passes the check below.
    /// </summary>
    public void CarsReverse()

    {

        Cars[CarsIndex].SetActive(false);
        CarsRange[CarsIndex].SetActive(false);
        CarsIndex--;
        if (PlayerPrefs.GetInt("Mode") == 1 && CarsIndex == 0)
        {
            NextBack[0].SetActive(false);

        }
        else if (PlayerPrefs.GetInt("Mode") == 2 && CarsIndex == 3)
        {
            NextBack[0].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3 && CarsIndex == 6)
        {
            NextBack[0].SetActive(false);
        }

        if (CarsIndex <= 8)

        {

            NextBack[1].SetActive(true);

        }

        Cars[CarsIndex].SetActive(true);
        CarsRange[CarsIndex].SetActive(true);
    }
    /// <summary>
    /// Each Proceed method stores its Mode (Race 1, Stunt 2, Mission 3) and opens the car picker on
    /// that mode's first car (0, 3 or 6) with only the next arrow showing. CarsNext and CarsReverse
    /// later read this stored Mode to find the block's bounds.
    /// </summary>
    public void ProceedRace()
    {
        ModeSelection.SetActive(false);

        PlayerPrefs.SetInt("Mode", 1);
        CarSelection.SetActive(true);
        NextBack[0].SetActive(false);
        NextBack[1].SetActive(true);
        Cars[0].SetActive(true);
        CarsRange[0].SetActive(true);
        CarsIndex = 0;
    }
    public void ProceedStunt()
    {
         ModeSelection.SetActive(false);

        PlayerPrefs.SetInt("Mode", 2);
             CarSelection.SetActive(true);
        NextBack[0].SetActive(false);
        NextBack[1].SetActive(true);
        Cars[3].SetActive(true);
        CarsRange[3].SetActive(true);
        CarsIndex = 3;

    }
    public void ProceedMission()
    {
        ModeSelection.SetActive(false);

        PlayerPrefs.SetInt("Mode", 3);
        CarSelection.SetActive(true);
        NextBack[0].SetActive(false);
        NextBack[1].SetActive(true);
        Cars[6].SetActive(true);
        CarsRange[6].SetActive(true);
        CarsIndex = 6;

    }
    /// <summary>
    /// The sound picker has two positions. Stepping to 1 pauses all audio through
    /// AudioListener.pause, and SoundReverse back to 0 resumes it; Setting reads the same flag to
    /// restore the position.
    /// </summary>
    public void SoundNext()
    {
        Sounds[SoundIndex].SetActive(false);
        SoundIndex++;
        if (SoundIndex == 1)
        {
            SoundNextBack[1].SetActive(false);
            AudioListener.pause = true;
            print("SoundPause");
        }
        if (SoundIndex >= 1)
        {
            SoundNextBack[0].SetActive(true);
        }
        Sounds[SoundIndex].SetActive(true);
    }
    public void SoundReverse()
    {
        Sounds[SoundIndex].SetActive(false);
        SoundIndex--;
        if (SoundIndex == 0)
        {
            SoundNextBack[0].SetActive(false);
            AudioListener.pause = false;
            print("SoundNotPause");
        }
        if (SoundIndex <= 3)
        {
            SoundNextBack[1].SetActive(true);
        }
        Sounds[SoundIndex].SetActive(true);
    }

    /// <summary>
    /// Three control options, 0 to 2, with the next arrow hidden at 2; the choice is saved only
    /// when SettingBack runs.
    /// </summary>
    public void ControlNext()
    {
        Controls[ControlIndex].SetActive(false);
        ControlIndex++;
        if (ControlIndex == 2)
        {
            ControlNextBack[1].SetActive(false);
        }
        if (ControlIndex >= 1)
        {
            ControlNextBack[0].SetActive(true);
        }
        Controls[ControlIndex].SetActive(true);
    }
    public void ControlReverse()
    {
        Controls[ControlIndex].SetActive(false);
        ControlIndex--;
        if (ControlIndex == 0)
        {
            ControlNextBack[0].SetActive(false);
        }
        if (ControlIndex <= 3)
        {
            ControlNextBack[1].SetActive(true);
        }
        Controls[ControlIndex].SetActive(true);
    }
    /// <summary>
    /// Weather options run from index 0 to 2; SelectedCar stores them as Weather 1 to 3.
    /// </summary>
    public void WeatherNext()
    {
        Weathers[WeatherIndex].SetActive(false);
        WeatherIndex++;
        if (WeatherIndex == 2)
        {
            WeatherNextBack[1].SetActive(false);
        }
        if (WeatherIndex >= 1)
        {
            WeatherNextBack[0].SetActive(true);
        }
        Weathers[WeatherIndex].SetActive(true);
    }
    public void WeatherReverse()
    {
        Weathers[WeatherIndex].SetActive(false);
        WeatherIndex--;
        if (WeatherIndex == 0)
        {
            WeatherNextBack[0].SetActive(false);
        }
        if (WeatherIndex <= 3)
        {
            WeatherNextBack[1].SetActive(true);
        }
        Weathers[WeatherIndex].SetActive(true);
    }
    /// <summary>
    /// Saves Controls as ControlIndex plus one (0 gives 1, 1 gives 2, 2 gives 3), the same values
    /// that Buttons, Steering and Tilt write, then resets the picker and returns through Mainback.
    /// </summary>
    public void SettingBack()
    {
        if (ControlIndex == 0)
        {
            PlayerPrefs.SetInt("Controls", 1);
        }
        if (ControlIndex == 1)
        {
            PlayerPrefs.SetInt("Controls", 2);
        }
        if (ControlIndex == 2)
        {
            PlayerPrefs.SetInt("Controls", 3);
        }
        ControlIndex = 0;
        Mainback();
    }

    /// <summary>
    /// The bar's new value is saved first, so AudioListener.volume follows the bar at once. The
    /// Slider clamps the value to its own range.
    /// </summary>
    public void VolumeIncrease()
    {
        VolumeBar.value += 0.1f;
        this.gameObject.GetComponent<AudioSource>().volume = VolumeBar.value;
        PlayerPrefs.SetFloat("VolumeValue", VolumeBar.value);
        AudioListener.volume = PlayerPrefs.GetFloat("VolumeValue");

    }
    public void VolumeDecrease()
    {
        VolumeBar.value -= 0.1f;
        this.gameObject.GetComponent<AudioSource>().volume = VolumeBar.value;
        PlayerPrefs.SetFloat("VolumeValue", VolumeBar.value);
        AudioListener.volume = PlayerPrefs.GetFloat("VolumeValue");
    }

    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racinggame");
    }
    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    /// <summary>
    /// Starts a game: requests an interstitial, swaps to a top banner, deletes the Checkpoint key
    /// and shows Loading, then loads the Game scene eight seconds later through Game2.
    /// </summary>
    public void Ads()
    {
        AdsManager.Instance.ShowInterstitial();
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.ShowBannerAtTop();
        ModeSelection.SetActive(false);

        PlayerPrefs.DeleteKey("Checkpoint");
        Loading.SetActive(true);

     


        // Invoke finds Game2 by its string name, so renaming Game2 stops the load; the delay
        // counts scaled time, so it depends on Time.timeScale.
        Invoke("Game2", 8f);


    }

    void Game2()
    {

        SceneManager.LoadScene("Game");

    }


    #region
    /// <summary>
    /// Each method below stores one level number. MissionOne to MissionTen set levelnumberFree to 1
    /// to 10, MissionEleven to MissionTwenty set levelnumberStunt to 1 to 10, and MissionTwentyOne
    /// to MissionThirty set levelnumberMission to 1 to 10. The next Start raises each lock count to
    /// at least these values.
    /// </summary>
    public void MissionOne()
    {
        PlayerPrefs.SetInt("levelnumberFree", 1);
    }
    public void MissionTwo()
    {
        PlayerPrefs.SetInt("levelnumberFree", 2);
    }
    public void MissionThree()

    {
        PlayerPrefs.SetInt("levelnumberFree", 3);
    }
    public void MissionFour()

    {
        PlayerPrefs.SetInt("levelnumberFree", 4);
    }
    public void MissionFive()

    {
        PlayerPrefs.SetInt("levelnumberFree", 5);
    }
    public void MissionSix()

    {
        PlayerPrefs.SetInt("levelnumberFree", 6);
    }
    public void MissionSeven()

    {
        PlayerPrefs.SetInt("levelnumberFree", 7);
    }
    public void MissionEight()

    {
        PlayerPrefs.SetInt("levelnumberFree", 8);
    }
    public void MissionNine()

    {
        PlayerPrefs.SetInt("levelnumberFree", 9);
    }
    public void MissionTen()

    {
        PlayerPrefs.SetInt("levelnumberFree", 10);
    }
    public void MissionEleven()

    {
        PlayerPrefs.SetInt("levelnumberStunt", 1);
    }
    public void MissionTwelve()

    {
        PlayerPrefs.SetInt("levelnumberStunt", 2);
    }
    public void MissionThirteen()

    {
        PlayerPrefs.SetInt("levelnumberStunt", 3);
    }
    public void MissionFourteen()

    {
        PlayerPrefs.SetInt("levelnumberStunt", 4);
    }
    public void MissionFifteen()

    {
        PlayerPrefs.SetInt("levelnumberStunt", 5);
    }
    public void MissionSixteen()

    {
        PlayerPrefs.SetInt("levelnumberStunt", 6);
    }
    public void MissionSeventeen()

    {
        PlayerPrefs.SetInt("levelnumberStunt", 7);
    }
    public void MissionEighteen()

    {
        PlayerPrefs.SetInt("levelnumberStunt", 8);
    }
    public void MissionNinteen()

    {
        PlayerPrefs.SetInt("levelnumberStunt", 9);
    }
    public void MissionTwenty()

    {
        PlayerPrefs.SetInt("levelnumberStunt", 10);
    }

    public void MissionTwentyOne()

    {
        PlayerPrefs.SetInt("levelnumberMission", 1);
    }
    public void MissionTwentyTwo()

    {
        PlayerPrefs.SetInt("levelnumberMission", 2);
    }
    public void MissionTwentyThree()

    {
        PlayerPrefs.SetInt("levelnumberMission", 3);
    }
    public void MissionTwentyFour()

    {
        PlayerPrefs.SetInt("levelnumberMission", 4);
    }
    public void MissionTwentyFive()

    {
        PlayerPrefs.SetInt("levelnumberMission", 5);
    }
    public void MissionTwentySix()

    {
        PlayerPrefs.SetInt("levelnumberMission", 6);
    }
    public void MissionTwentySeven()

    {
        PlayerPrefs.SetInt("levelnumberMission", 7);
    }
    public void MissionTwentyEight()

    {
        PlayerPrefs.SetInt("levelnumberMission", 8);
    }
    public void MissionTwentyNine()

    {
        PlayerPrefs.SetInt("levelnumberMission", 9);
    }
    public void MissionThirty()

    {
        PlayerPrefs.SetInt("levelnumberMission", 10);
    }
    #endregion
    /// <summary>
    /// Buttons, Steering and Tilt save Controls as 1, 2 and 3 without the settings picker and
    /// return to the main menu.
    /// </summary>
    public void Buttons()
    {
        PlayerPrefs.SetInt("Controls", 1);
        Mainback();
    }
    public void Steering()
    {
        PlayerPrefs.SetInt("Controls", 2);
        Mainback();
    }
    public void Tilt()
    {
        PlayerPrefs.SetInt("Controls", 3);
        Mainback();
    }

    IEnumerator NotEnoughCash()
    {
        yield return new WaitForSeconds(2);
    }
    /// <summary>
    /// Clears both GamePlay flags, sets Bought to 1 and writes each mode's level number. Only the
    /// last write to each key stays, so all three end at 10, and the next PlayScreen Start raises
    /// every lock count to 10 before the MainMenu scene's buttons are unlocked.
    /// </summary>
    public void CheatCode()
    {
        GamePlay.next = false;
        GamePlay.mode = false;
        PlayerPrefs.SetInt("Bought", 1);
        PlayerPrefs.SetInt("levelnumberFree", 1);
        PlayerPrefs.SetInt("levelnumberFree", 2);
        PlayerPrefs.SetInt("levelnumberFree", 3);
        PlayerPrefs.SetInt("levelnumberFree", 4);
        PlayerPrefs.SetInt("levelnumberFree", 5);
        PlayerPrefs.SetInt("levelnumberFree", 6);
        PlayerPrefs.SetInt("levelnumberFree", 7);
        PlayerPrefs.SetInt("levelnumberFree", 8);
        PlayerPrefs.SetInt("levelnumberFree", 9);
        PlayerPrefs.SetInt("levelnumberFree", 10);
        PlayerPrefs.SetInt("levelnumberStunt", 1);
        PlayerPrefs.SetInt("levelnumberStunt", 2);
        PlayerPrefs.SetInt("levelnumberStunt", 3);
        PlayerPrefs.SetInt("levelnumberStunt", 4);
        PlayerPrefs.SetInt("levelnumberStunt", 5);
        PlayerPrefs.SetInt("levelnumberStunt", 6);
        PlayerPrefs.SetInt("levelnumberStunt", 7);
        PlayerPrefs.SetInt("levelnumberStunt", 8);
        PlayerPrefs.SetInt("levelnumberStunt", 9);
        PlayerPrefs.SetInt("levelnumberStunt", 10);
        PlayerPrefs.SetInt("levelnumberMission", 1);
        PlayerPrefs.SetInt("levelnumberMission", 2);
        PlayerPrefs.SetInt("levelnumberMission", 3);
        PlayerPrefs.SetInt("levelnumberMission", 4);
        PlayerPrefs.SetInt("levelnumberMission", 5);
        PlayerPrefs.SetInt("levelnumberMission", 6);
        PlayerPrefs.SetInt("levelnumberMission", 7);
        PlayerPrefs.SetInt("levelnumberMission", 8);
        PlayerPrefs.SetInt("levelnumberMission", 9);
        PlayerPrefs.SetInt("levelnumberMission", 10);
        SceneManager.LoadScene("MainMenu");
    }
}
