/*
 * Drives the main menu through the action strings run by Play, then checks which panels are shown,
 * what PlayerPrefs holds, the audio listener state and lines in the log. Each test begins with
 * cleared preferences and a freshly started host, so every Count covers only that test. Modes are
 * numbered 1 Free (ProceedRace), 2 Stunt and 3 Mission, and each mode owns three cars and ten
 * levels. Some tests call Host.Start again, as a new run of the game would, so the menu picks up
 * values saved by earlier steps.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void PanelsOpenAndCloseFromTheMenu()
    {
        Run("click PlayScreen.Play");
        Assert.False(Shown("MainMenu"));
        Assert.True(Shown("ModeSelection"));
        Run("click PlayScreen.Mainback");
        Assert.True(Shown("MainMenu"));
        Assert.False(Shown("ModeSelection"));
        // Count reads the whole log since the test began, so this 1 covers both the Play and
        // Mainback clicks, not just the last one.
        Assert.Equal(1, Count("AdsManager.ShowInterstitial"));
        // Shop is not closed before Setting is clicked, and the two panels are expected to be
        // shown together along with the sound and control sub-panels of the settings.
        Run("click PlayScreen.Shopping", "click PlayScreen.Setting");
        Assert.True(Shown("Shop") && Shown("SettingPanel") && Shown("SoundOn") && Shown("ControlButtons"));
        Run("click PlayScreen.ExitPanel");
        Assert.True(Shown("Exit"));
        // The exit panel is expected to log one fail-ad call, counted from the start of the test.
        Assert.Equal(1, Count("AdsManager.FailAd"));
        Run("click PlayScreen.Quit");
        Assert.True(Host.Quit);
    }

    [Fact]
    public void ModeShowsItsFirstCarAndTheChosenCarIsSaved()
    {
        Run("click PlayScreen.Play", "click PlayScreen.ProceedStunt");
        // ProceedStunt saves Mode 2. The same numbering picks the levelnumber key suffix used
        // elsewhere: 1 Free, 2 Stunt, 3 Mission.
        Assert.Equal(2, PlayerPrefs.GetInt("Mode"));
        // Cars run 3*(m-1)+1 to 3*m for mode m, so Stunt (2) opens on car 4.
        Assert.True(Shown("MenuCar4") && Shown("CarSelection"));
        Run("click PlayScreen.CarsNext", "click PlayScreen.SelectedCar", "click PlayScreen.CarSelected");
        // One CarsNext from car 4 moves to car 5, and SelectedCar followed by CarSelected saves
        // that index as Car.
        Assert.Equal(5, PlayerPrefs.GetInt("Car"));
        Assert.True(Shown("StuntLevels"));
        Assert.False(Shown("CarSelection"));
    }

    [Fact]
    public void WeatherPickerSavesTheWeatherTheRaceShows()
    {
        // Race inserts the picks before the car is chosen. One WeatherNext saves 2 and shows Rain,
        // while two WeatherNext picks (in RaceTests) show Snow.
        Race("ProceedRace", "MissionOne", "click PlayScreen.WeatherNext");
        Assert.Equal(2, PlayerPrefs.GetInt("Weather"));
        Assert.True(Shown("Rain"));
        Assert.False(Shown("Clear") || Shown("Snow"));
    }

    [Fact]
    public void LevelButtonSavesTheLevelAndProgressUnlocksButtons()
    {
        // Level buttons are numbered across modes: Free 1 to 10, Stunt 11 to 20, Mission 21 to 30.
        // MissionThirteen is therefore Stunt level 3.
        Run("click PlayScreen.MissionThirteen");
        Assert.Equal(3, PlayerPrefs.GetInt("levelnumberStunt"));
        // Starting the host again makes the buttons reflect the saved level 3: level 3 and below
        // unlock, and 4 stays locked.
        Host.Start();
        Assert.True(Find("StuntLevel3").GetComponent<Button>().interactable);
        Assert.False(Find("StuntLevel4").GetComponent<Button>().interactable);
        Assert.False(Find("StuntLock3").activeSelf);
    }

    [Fact]
    public void AdsShowsLoadingAndLoadsTheRaceEightSecondsLater()
    {
        // The saved checkpoint is expected to be removed by the Ads click, so the next race does
        // not start from it.
        PlayerPrefs.SetInt("Checkpoint", 2);
        // 7.9 seconds is just under the eight-second delay, so the scene must still be MainMenu.
        // The further 0.2 seconds then passes the delay.
        Run("click PlayScreen.Ads", "wait 7.9");
        Assert.True(Shown("Loading"));
        Assert.False(PlayerPrefs.Values.ContainsKey("Checkpoint"));
        Assert.Equal(1, Count("AdsManager.ShowInterstitial"));
        Assert.Equal("MainMenu", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Run("wait 0.2");
        Assert.Equal("Game", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SettingsPauseSoundAndSaveControls()
    {
        Run("click PlayScreen.Setting", "click PlayScreen.SoundNext");
        Assert.True(AudioListener.pause);
        Run("click PlayScreen.SoundReverse");
        Assert.False(AudioListener.pause);
        // Two ControlNext clicks from the default reach 3, and SettingBack both saves that value
        // and returns to the main menu. Steering saves 2 directly; RaceTests reads 2 as
        // steering-wheel control.
        Run("click PlayScreen.ControlNext", "click PlayScreen.ControlNext", "click PlayScreen.SettingBack");
        Assert.Equal(3, PlayerPrefs.GetInt("Controls"));
        Assert.True(Shown("MainMenu"));
        Run("click PlayScreen.Steering");
        Assert.Equal(2, PlayerPrefs.GetInt("Controls"));
    }

    [Fact]
    public void VolumeFollowsTheBarAtOnceWithinItsRange()
    {
        // VolumeDecrease lowers the bar from 1 to 0.9. The saved value and the listener must match
        // it in the same click, with no wait.
        Run("click PlayScreen.Setting", "click PlayScreen.VolumeDecrease");
        float bar = Find("VolumeBar").GetComponent<Slider>().value;
        Assert.Equal(0.9f, bar, 4);
        Assert.Equal(bar, PlayerPrefs.GetFloat("VolumeValue"));
        Assert.Equal(bar, AudioListener.volume);
        // Two increases from 0.9 would give 1.1, but the Slider clamps value to maxValue 1, so the
        // listener ends at exactly 1.
        Run("click PlayScreen.VolumeIncrease", "click PlayScreen.VolumeIncrease");
        Assert.Equal(1f, AudioListener.volume);
    }

    [Fact]
    public void RateUsAndMoreOpenTheirPages()
    {
        Run("click PlayScreen.RateUs", "click PlayScreen.More");
        // Both buttons open store pages, so the store address prefix appears twice in the log.
        Assert.Equal(2, Count("Application.OpenURL https://play.google.com/store/apps/"));
    }

    [Fact]
    public void CheatCodeUnlocksEveryLevel()
    {
        // The short wait lets the cheat take effect before level 10 of every mode is checked as
        // saved and unlocked.
        Run("click PlayScreen.CheatCode", "wait 0.1");
        foreach (string mode in new[] { "Free", "Stunt", "Mission" })
        {
            Assert.Equal(10, PlayerPrefs.GetInt("levelnumber" + mode));
            Assert.True(Find(mode + "Level10").GetComponent<Button>().interactable);
            Assert.False(Find(mode + "Lock10").activeSelf);
        }
    }

    [Fact]
    public void BackFromARaceOpensTheLevelListOrTheModes()
    {
        Race("ProceedRace", "MissionOne");
        // The 1.1-second wait covers the one-second delay before success. Next is expected to land
        // on the Free level list with level 2 now open.
        Run("enter Finish1 InnerPlayer", "wait 1.1", "click GamePlay.Next", "wait 0.1");
        Assert.True(Shown("FreeLevels"));
        Assert.True(Find("FreeLevel2").GetComponent<Button>().interactable);
        Assert.False(Shown("FreeLock2"));
        // Race() goes Home first because the Game scene is active, then starts a new race from
        // Ads.
        Race();
        Run("click GamePlay.ModeSelection", "wait 0.1");
        Assert.True(Shown("ModeSelection"));
        Assert.False(Shown("MainMenu"));
    }

    [Fact]
    public void EscapeQuitsWhenNoExitAdIsShown()
    {
        // With no exit ad shown, Escape is expected to log one back-press call and quit.
        Run("key Escape");
        Assert.Equal(1, Count("StartAppWrapper.onBackPressed"));
        Assert.True(Host.Quit);
    }

    [Fact]
    public void CarPickerStaysInsideTheModesThreeCars()
    {
        // With mode running 0 to 2, the cars are 3*mode+1 to 3*mode+3; for example, Mission (2)
        // has cars 7 to 9.
        string[] proceed = { "ProceedRace", "ProceedStunt", "ProceedMission" };
        for (int mode = 0; mode < 3; mode++)
        {
            Run("click PlayScreen.Play", "click PlayScreen." + proceed[mode], "click PlayScreen.CarsNext");
            Assert.True(Shown("CarNext"));
            Run("click PlayScreen.CarsNext");
            // CarNext hides on the last car of the mode and CarBack on its first, so the picker
            // cannot leave the mode's three cars.
            Assert.True(Shown("MenuCar" + (3 * mode + 3)) && Shown("CarBack"));
            Assert.False(Shown("CarNext"));
            Run("click PlayScreen.CarsReverse");
            Assert.True(Shown("CarBack"));
            Run("click PlayScreen.CarsReverse");
            Assert.True(Shown("MenuCar" + (3 * mode + 1)) && Shown("CarNext"));
            Assert.False(Shown("CarBack"));
            // Mainback returns to the main menu, so the next pass's Play click starts from the
            // same state.
            Run("click PlayScreen.Mainback");
        }
    }

    [Fact]
    public void CarRangesOpenAtLevelsFourAndSeven()
    {
        string[] modes = { "Free", "Stunt", "Mission" };
        for (int mode = 0; mode < 3; mode++)
        {
            // With level 4 saved, the range overlay of car 3*mode+2 is hidden while that of car
            // 3*mode+3 stays shown; for Stunt (1) these are cars 5 and 6. Setting locknumber to 7
            // then hides the second overlay after one short wait, without a restart.
            PlayerPrefs.SetInt("levelnumber" + modes[mode], 4);
            Host.Start();
            Run("click PlayScreen.Play", "click PlayScreen.Proceed" + new[] { "Race", "Stunt", "Mission" }[mode], "click PlayScreen.CarsNext");
            Assert.False(Shown("CarsRange" + (3 * mode + 2)));
            Run("click PlayScreen.CarsNext");
            Assert.True(Shown("CarsRange" + (3 * mode + 3)));
            PlayerPrefs.SetInt("locknumber" + modes[mode], 7);
            Run("wait 0.02");
            Assert.False(Shown("CarsRange" + (3 * mode + 3)));
        }
    }

    [Fact]
    public void LocksNeverCloseWhenAnEarlierLevelIsChosen()
    {
        // Choosing Free level 1 after level 3 was saved must leave locknumberFree at 3, so levels
        // up to 3 stay open and 4 stays locked.
        PlayerPrefs.SetInt("levelnumberFree", 3);
        Host.Start();
        Run("click PlayScreen.MissionOne");
        Host.Start();
        Assert.Equal(3, PlayerPrefs.GetInt("locknumberFree"));
        Assert.True(Find("FreeLevel3").GetComponent<Button>().interactable);
        Assert.False(Find("FreeLock3").activeSelf);
        Assert.True(Find("FreeLock4").activeSelf);
    }
}
