/*
 * Starts races either through the menu or from Mode, level and Car keys written straight into
 * PlayerPrefs, then checks how the Game scene reacts to trigger entries, clicks and waits. Race()
 * always launches from the menu's Ads button, going Home first if a race is running, so several
 * races can run in one test. The helpers look objects up by name: they read positions, Text
 * contents and the GamePlay component, whose C, T and Mode members the assertions inspect. Turned
 * measures rotation between two frames, and the Free, Stunt and Mission timings and layouts are
 * checked with exact numbers.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class RaceTests : Play
{
    /// <summary>
    /// Turned takes the absolute dot product so that q and -q give the same angle. It caps the dot
    /// at 1 so rounding cannot push Acos to NaN, and doubles the half-angle. Example: two rotations
    /// 20 degrees apart about one axis have a dot of cos 10° ≈ 0.985, giving 2*10 = 20.
    /// </summary>
    private static float Turned(Quaternion a, Quaternion b) => 2f * MathF.Acos(MathF.Min(1f, MathF.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w))) * 180f / MathF.PI;

    private static Vector3 Position(string name) => Find(name).transform.position;

    private static string Text(string name) => Find(name).GetComponent<Text>().text;

    private static GamePlay Game() => Find("GamePlay").GetComponent<GamePlay>();

    [Fact]
    public void RaceIsBuiltFromTheSavedChoices()
    {
        // Steering is saved as Controls 2 before the race, so the car controller must come up
        // using steering-wheel steering.
        Run("click PlayScreen.Setting", "click PlayScreen.Steering");
        Race("ProceedMission", "MissionTwentyTwo");
        // MissionTwentyTwo loads scene Level22 with car 7, the first Mission car. Mission uses
        // StartingArea1 and Skybox3, and Mode is false as it is for Stunt.
        Assert.True(Shown("Level22") && Shown("Car7") && Shown("StartingArea1"));
        Assert.False(Shown("Level2") || Shown("Car1") || Shown("Other1"));
        Assert.Equal("Skybox3", RenderSettings.skybox.name);
        Assert.True(Game().C.useSteeringWheelForSteering);
        Assert.False(Game().Mode);
        Assert.Equal(PlayerPrefs.GetFloat("VolumeValue"), AudioListener.volume);
    }

    [Fact]
    public void TimerCountsDownOnceTheIntroEnds()
    {
        Race("ProceedRace", "MissionOne");
        // Entering StartCamera ends the intro, and 3.2 seconds cover the countdown. Ten seconds of
        // counting should then bring the Free level 1 timer to about 90, with the range allowing
        // for frame timing; the slider and the whole-number text match it.
        Run("enter StartCamera MainCamera", "wait 3.2", "wait 10");
        AllowedTime timer = Game().T;
        Assert.InRange(timer.time, 89.5f, 90.5f);
        Assert.Equal(timer.time, Find("TimeSlider").GetComponent<Slider>().value);
        Assert.Equal("90", Text("TimeText"));
    }

    [Fact]
    public void TimerShowsTheBombAtThreeSecondsAndFailsOnce()
    {
        PlayerPrefs.SetInt("Mode", 1);
        PlayerPrefs.SetInt("levelnumberFree", 5);
        PlayerPrefs.SetInt("Car", 1);
        Race();
        // Free level 5 starts at 110 seconds. After the countdown, 106.5 seconds leave 3.5, just
        // above the three-second bomb mark, and 0.6 more leave 2.9, which shows the bomb.
        Assert.Equal(110f, Game().T.time);
        Run("enter StartCamera MainCamera", "wait 3.2", "wait 106.5");
        Assert.False(Shown("Bomb"));
        Run("wait 0.6");
        Assert.True(Shown("Bomb"));
        // After 3 more seconds the time is 0.1 past zero and no dialog has appeared yet; after 2
        // more (2.1 past zero) the dialog is shown.
        Run("wait 3");
        Assert.False(Shown("TimeFailDialog"));
        Run("wait 2");
        Assert.True(Shown("TimeFailDialog"));
        // Time scales are compared exactly, and each screen uses its own value: 0.00001 here,
        // 0.0001 on success and 0.000001 on pause. The ten extra seconds check that the fail ad is
        // logged once rather than repeatedly.
        Assert.Equal(0.00001f, Time.timeScale);
        Run("wait 10");
        Assert.Equal(1, Count("AdsManager.FailAd"));
    }

    [Fact]
    public void FallRespawnsTheCarAtTheSavedCheckpoint()
    {
        Race("ProceedRace", "MissionOne");
        // points[c - 1] pairs checkpoint c with its respawn point, for example checkpoint 3 with
        // ReSpawn3. The names are used as they stand in the scene.
        string[] points = { "ReSwapn", "ReSwapn2", "ReSpawn3", "ReSpawn4", "ReSpawn5" };
        Run("wait 2");
        for (int checkpoint = 1; checkpoint <= 5; checkpoint++)
        {
            Run("enter CheckPoint" + checkpoint + " InnerPlayer");
            Assert.Equal(checkpoint, PlayerPrefs.GetInt("Checkpoint"));
            Assert.False(Shown("CheckPoint" + checkpoint + "Flag"));
            // A fall after a checkpoint moves Car1 onto that checkpoint's respawn point and keeps
            // it kinematic for less than 0.3 seconds. No fail dialog appears while a checkpoint is
            // saved.
            Run("enter LevelFail InnerPlayer");
            Assert.Equal(Position(points[checkpoint - 1]), Position("Car1"));
            Assert.True(Find("Car1").GetComponent<Rigidbody>().isKinematic);
            Run("wait 0.3");
            Assert.False(Find("Car1").GetComponent<Rigidbody>().isKinematic);
        }
        Assert.False(Shown("FailDialog"));
    }

    [Fact]
    public void CheckpointSavesOnlyOnce()
    {
        Race("ProceedRace", "MissionOne");
        // The first entry disables CheckPoint1's collider, so entering it again after CheckPoint2
        // cannot save 1 over 2.
        Run("enter CheckPoint1 InnerPlayer", "enter CheckPoint2 InnerPlayer", "enter CheckPoint1 InnerPlayer");
        Assert.Equal(2, PlayerPrefs.GetInt("Checkpoint"));
        Assert.False(Find("CheckPoint1").GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void FallWithoutCheckpointFailsAndAllowRespawnRespawnsAtOnce()
    {
        Race("ProceedRace", "MissionOne");
        // With no checkpoint saved, the fall shows the fail dialog and logs one fail ad.
        // AllowRespawn then uses whatever checkpoint is saved at the moment of the click, here 5.
        Run("wait 2", "enter LevelFail InnerPlayer");
        Assert.True(Shown("FailDialog"));
        Assert.Equal(1, Count("AdsManager.FailAd"));
        Run("enter CheckPoint5 InnerPlayer", "click LevelFail.AllowRespawn");
        Assert.Equal(Position("ReSpawn5"), Position("Car1"));
        // Re keeps the saved checkpoint (unlike Retry, below), so AllowRespawn still respawns at
        // ReSpawn5 after the reload.
        Run("click GamePlay.Re", "wait 2.1", "click LevelFail.AllowRespawn");
        Assert.Equal(Position("ReSpawn5"), Position("Car1"));
    }

    [Fact]
    public void GemVanishesAndAddsToGemsAndCash()
    {
        Race("ProceedRace", "MissionOne");
        // Each gem adds 50 to both the gem count and the saved Cash: 50 after one gem, 100 after
        // two.
        Run("enter Gem1 InnerPlayer");
        Assert.False(Shown("Gem1"));
        Assert.Equal(50, PlayerPrefs.GetInt("Cash"));
        Assert.Equal("50", Text("GemText"));
        Assert.Equal("50", Text("CashText"));
        Run("enter Gem2 InnerPlayer");
        Assert.Equal(100, PlayerPrefs.GetInt("Cash"));
    }

    [Fact]
    public void BearTrapDisablesTheFrontWheels()
    {
        Race("ProceedRace", "MissionOne");
        // The trap reacts to the FrontTires collider and disables both front wheel colliders.
        Run("enter BearTrap FrontTires");
        Assert.False(Find("WheelLeft1").GetComponent<WheelCollider>().enabled);
        Assert.False(Find("WheelRight1").GetComponent<WheelCollider>().enabled);
    }

    [Fact]
    public void FinishShowsSuccessAndRaisesTheLevel()
    {
        Race("ProceedStunt", "MissionEleven");
        // Entering the finish twice must still raise the level only once, so Stunt level 1 becomes
        // 2, not 3. The success panel appears after one second.
        Run("enter Finish11 InnerPlayer", "enter Finish11 InnerPlayer");
        Assert.False(Shown("SuccessPanel"));
        Run("wait 1");
        Assert.True(Shown("SuccessPanel"));
        Assert.Equal(2, PlayerPrefs.GetInt("levelnumberStunt"));
        Assert.Equal(0.0001f, Time.timeScale);
        Assert.Equal(1, Count("AdsManager.FailAd"));
    }

    [Fact]
    public void LevelStopsAtTenInEveryMode()
    {
        string[] modes = { "Free", "Stunt", "Mission" };
        // Here mode is 1-based, so modes[mode - 1] picks the key, and level 10 of mode m ends at
        // Finish(m*10); Mission's, for example, is Finish30. Finishing level 10 keeps the saved
        // level at 10.
        for (int mode = 1; mode <= 3; mode++)
        {
            PlayerPrefs.SetInt("Mode", mode);
            PlayerPrefs.SetInt("levelnumber" + modes[mode - 1], 10);
            PlayerPrefs.SetInt("Car", 1);
            Race();
            Run("enter Finish" + (mode * 10) + " InnerPlayer", "wait 1");
            Assert.True(Shown("SuccessPanel"));
            Assert.Equal(10, PlayerPrefs.GetInt("levelnumber" + modes[mode - 1]));
        }
    }

    [Fact]
    public void OpponentArrivingFirstFailsTheMission()
    {
        Race("ProceedMission", "MissionTwentyOne");
        // The opponent's collider reaches the finish first, so the player's arrival fails the
        // mission and levelnumberMission stays at the chosen 1.
        Run("enter Finish21 CompetitatorCollider", "enter Finish21 InnerPlayer", "wait 1.1");
        Assert.True(Shown("FailPanel"));
        Assert.False(Shown("SuccessPanel"));
        Assert.Equal(1, PlayerPrefs.GetInt("levelnumberMission"));
    }

    [Fact]
    public void IntroCameraHandsOverToTheRace()
    {
        Race("ProceedRace", "MissionOne");
        Run("click GamePlay.CameraSkip");
        // CameraSkip moves the intro path to time 0.1 rather than ending it. The hand-over itself
        // waits until MainCamera enters StartCamera.
        Assert.Equal(0.1f, Find("CameraPath").GetComponent<CameraPathBezierAnimator>().pathTime);
        Run("enter StartCamera MainCamera");
        Assert.False(Shown("SkipButton") || Shown("MainCamera"));
        Assert.True(Shown("RaceCamera") && Find("StartingPoint").GetComponent<Animator>().enabled);
        // The timer and top camera appear only after the 3-second countdown, and by then the
        // opponent's AI controller is enabled.
        Assert.False(Shown("Timer"));
        Run("wait 3");
        Assert.True(Shown("Timer") && Shown("TopCamera"));
        Assert.True(Find("Opponent2").GetComponent<RCC_AICarController>().enabled);
    }

    [Fact]
    public void CarIsPutOnTheStartPoint()
    {
        Race("ProceedRace", "MissionOne");
        Assert.Equal(Position("StartingArea3"), Position("Car1"));
    }

    [Fact]
    public void SnowFollowsTheCar()
    {
        Race("ProceedStunt", "MissionEleven", "click PlayScreen.WeatherNext", "click PlayScreen.WeatherNext");
        Assert.True(Shown("Snow"));
        // The snow object sits exactly on the car, which itself stands on Stunt's StartingArea2.
        Assert.Equal(Position("Car4"), Position("Snow"));
        Assert.Equal(Position("StartingArea2"), Position("Snow"));
    }

    [Fact]
    public void PauseResumeAndReloadsAndTheNosBar()
    {
        Race("ProceedRace", "MissionOne");
        Run("set Car1 RCC_CarControllerV3.NoS 40");
        // The bar shows 40 even though the Slider clamps its value, so its maxValue must be at
        // least 40.
        Assert.Equal(40f, Find("NosBar").GetComponent<Slider>().value);
        Run("click GamePlay.Pause");
        Assert.True(Shown("PausePanel") && AudioListener.pause);
        Assert.Equal(0.000001f, Time.timeScale);
        Run("click GamePlay.Resume");
        Assert.False(Shown("PausePanel") || AudioListener.pause);
        Assert.Equal(1f, Time.timeScale);
        // Re reloads while keeping checkpoint 1 and re-enables its collider. Retry clears the
        // checkpoint and stays in Game, and Home returns to MainMenu. RateUs adds the only
        // store-page line.
        Run("enter CheckPoint1 InnerPlayer", "click GamePlay.Re", "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Checkpoint"));
        Assert.True(Find("CheckPoint1").GetComponent<BoxCollider>().enabled);
        Run("click GamePlay.Retry", "wait 0.1");
        Assert.False(PlayerPrefs.Values.ContainsKey("Checkpoint"));
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
        Run("click GamePlay.RateUs", "click GamePlay.Home", "wait 0.1");
        Assert.Equal(1, Count("Application.OpenURL https://play.google.com/store/apps/"));
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ConversationShowsOnePanelThenLoadsTheRace()
    {
        Race("ProceedRace", "MissionOne");
        Run("click GamePlay.ConvoWait", "click GamePlay.ConvoWait");
        // Two ConvoWait clicks leave only the second conversation panel shown.
        Assert.True(Shown("Conversation2"));
        Assert.False(Shown("Conversation1"));
        Run("click GamePlay.AfterConversation", "wait 0.1");
        // AfterConversation must load its scene without a load error in the log, and it saves New
        // as 2.
        Assert.Equal(0, Count("couldn't be loaded"));
        Assert.False(Shown("Conversation2"));
        Assert.Equal(2, PlayerPrefs.GetInt("New"));
    }

    [Fact]
    public void ScenePiecesMoveEveryFrame()
    {
        Race("ProceedRace", "MissionOne");
        Transform helicopter = Find("Helicopter").transform, windmill = Find("Windmill").transform, rotator = Find("Rotator").transform;
        Quaternion[] before = { helicopter.rotation, windmill.rotation, rotator.rotation };
        Run("wait 1");
        // One second turns the helicopter 20°, the windmill 40° and the rotator 5°. The helicopter
        // also stays 10 units from the vertical axis through the origin, and the main camera sits
        // on CameraMount.
        Assert.Equal(20f, Turned(before[0], helicopter.rotation), 2);
        Assert.Equal(40f, Turned(before[1], windmill.rotation), 2);
        Assert.Equal(5f, Turned(before[2], rotator.rotation), 1);
        Assert.Equal(10f, MathF.Sqrt(helicopter.position.x * helicopter.position.x + helicopter.position.z * helicopter.position.z), 3);
        Assert.Equal(Position("CameraMount"), Position("MainCamera"));
    }

    [Fact]
    public void BrakeLightShowsWhileBraking()
    {
        Race("ProceedRace", "MissionOne");
        Run("set StandardCar CarController.BrakeInput 0.5");
        // The brake light's renderer follows BrakeInput: on at 0.5 and off at 0.
        Assert.True(Find("BrakeLight").GetComponent<Renderer>().enabled);
        Run("set StandardCar CarController.BrakeInput 0");
        Assert.False(Find("BrakeLight").GetComponent<Renderer>().enabled);
    }

    [Fact]
    public void StuntAndFreeLevelsGetTheirAreaSkyAndLimit()
    {
        PlayerPrefs.SetInt("Mode", 2);
        PlayerPrefs.SetInt("levelnumberStunt", 3);
        PlayerPrefs.SetInt("Car", 1);
        Race();
        // Stunt level 3 is scene Level13 with StartingArea2, Other2 and Skybox2. Free level 10 is
        // Level10 with StartingArea3, Other1, Skybox1, Mode true and a 150-second limit.
        Assert.True(Shown("Level13") && Shown("StartingArea2") && Shown("Other2"));
        Assert.False(Shown("Other1") || Game().Mode);
        Assert.Equal("Skybox2", RenderSettings.skybox.name);
        PlayerPrefs.SetInt("Mode", 1);
        PlayerPrefs.SetInt("levelnumberFree", 10);
        Race();
        Assert.True(Shown("Level10") && Shown("StartingArea3") && Shown("Other1") && Game().Mode);
        Assert.Equal("Skybox1", RenderSettings.skybox.name);
        Assert.Equal(150f, Game().T.time);
    }

    [Fact]
    public void CarAndControlsNumbersPickTheirCarAndSteering()
    {
        PlayerPrefs.SetInt("Mode", 1);
        PlayerPrefs.SetInt("levelnumberFree", 1);
        for (int car = 1; car <= 9; car++)
        {
            PlayerPrefs.SetInt("Car", car);
            // Controls is car % 4, so cars 2 and 6 use the steering wheel, cars 3 and 7 the
            // accelerometer, and the rest neither.
            PlayerPrefs.SetInt("Controls", car % 4);
            Race();
            Assert.True(Shown("Car" + car));
            Assert.Equal(car % 4 == 2, Game().C.useSteeringWheelForSteering);
            Assert.Equal(car % 4 == 3, Game().C.useAccelerometerForSteering);
        }
        PlayerPrefs.SetInt("Car", 10);
        // Car 10 is past the nine cars, so the race has no Player-tagged object.
        Race();
        Assert.Empty(GameObject.FindGameObjectsWithTag("Player"));
    }
}
