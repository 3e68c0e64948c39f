// The game's two scenes, as their scene files would hold them: the objects with the real scripts,
// every public field that a script reads wired, and each object as a player first sees it.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

/// <summary>
/// Builds each scene's objects in code. Register gives SceneManager one builder per scene name, and
/// SceneManager clears Engine.Objects before calling it, so every load starts empty. Every object
/// is made through Make, and the GameObject constructor appends it to Engine.Objects, so creation
/// order is the order in which Host's lookups and Engine's frames meet objects and scripts. The
/// active flag given to Make decides what runs and what can be found in the first frame.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Indices 0, 1 and 2 name Free, Stunt and Mission alike for the level panels, the mode objects
    /// and the level buttons, so LevelSelection[0] and LevelButtons(0, ...) both belong to Free.
    /// </summary>
    private static readonly string[] ModeNames = { "Free", "Stunt", "Mission" };

    public static void Register()
    {
        SceneManager.Register("MainMenu", MainMenu);
        SceneManager.Register("Game", Game);
    }

    private static void MainMenu()
    {
        GameObject canvas = Make("Canvas");
        GameObject holder = Make("PlayScreen", canvas);
        holder.AddComponent<AudioSource>();
        PlayScreen menu = holder.AddComponent<PlayScreen>();
        menu.MainMenu = Make("MainMenu", canvas);
        menu.ModeSelection = Make("ModeSelection", canvas, false);
        menu.CarSelection = Make("CarSelection", canvas, false);
        menu.Loading = Make("Loading", canvas, false);
        menu.SettingPanel = Make("SettingPanel", canvas, false);
        menu.Exit = Make("Exit", canvas, false);
        menu.Shop = Make("Shop", canvas, false);
        menu.LevelSelection = Many(3, m => Make(ModeNames[m] + "Levels", canvas, false));
        // The menu cars have no parent, so they are roots rather than part of the canvas, and all
        // of them start inactive.
        menu.Cars = Many(9, i => Make("MenuCar" + (i + 1), null, false));
        menu.CarsRange = Many(9, i => Make("CarsRange" + (i + 1), menu.CarSelection, false));
        // Arrows returns [Back, Next] with only Next active.
        menu.NextBack = Arrows("Car", menu.CarSelection);
        menu.ModeNextBack = Arrows("Mode", menu.ModeSelection);
        menu.Modes = Many(3, m => Make(ModeNames[m] + "Mode", menu.ModeSelection));
        menu.WeatherNextBack = Arrows("Weather", menu.CarSelection);
        menu.Weathers = Many(3, i => Make("Weather" + (i + 1), menu.CarSelection, i == 0));
        menu.BuyButtons = Many(9, i => Make("Buy" + (i + 1), menu.CarSelection, false));
        // The out argument writes the ten lock objects straight into menu.LockedFree.
        menu.InteractibilityFree = LevelButtons(0, menu.LevelSelection[0], out menu.LockedFree);
        menu.InteractibilityStunts = LevelButtons(1, menu.LevelSelection[1], out menu.LockedStunts);
        menu.InteractibilityMission = LevelButtons(2, menu.LevelSelection[2], out menu.LockedMission);
        menu.Sounds = new[] { Make("SoundOn", menu.SettingPanel), Make("SoundOff", menu.SettingPanel, false) };
        menu.SoundNextBack = Arrows("Sound", menu.SettingPanel);
        menu.Controls = new[] { Make("ControlButtons", menu.SettingPanel), Make("ControlSteering", menu.SettingPanel, false), Make("ControlTilt", menu.SettingPanel, false) };
        menu.ControlNextBack = Arrows("Control", menu.SettingPanel);
        menu.VolumeBar = Bar("VolumeBar", menu.SettingPanel, 1f, 1f);
        menu.SelectButton = Make("SelectButton", menu.CarSelection);
        // Add returns the new component, so the CashShow script gets its Text in the same
        // statement.
        Add<CashShow>("CashShow", canvas).cash = Add<Text>("CashText", canvas);
        Add<StartAppBackPlugin>("StartAppBackPlugin", null);
    }

    private static void Game()
    {
        GameObject canvas = Make("Canvas");
        GameObject holder = Make("GamePlay");
        holder.AddComponent<AudioSource>();
        GamePlay game = holder.AddComponent<GamePlay>();
        game.Conversation = Many(3, i => Make("Conversation" + (i + 1), canvas, false));
        GameObject success = Make("SuccessPanel", canvas, false);
        GameObject fail = Make("FailPanel", canvas, false);
        // Thirty inactive levels; Level chooses by index which success script each finish gets.
        game.Levels = Many(30, i => Level(i, success, fail));
        game.Cars = Many(9, i => Car(i + 1));
        // Clear has no script, while Rain and Snow carry theirs; all three start inactive.
        game.Weathers = new[] { Make("Clear", null, false), Add<Rain>("Rain", null, false).gameObject, Add<Snow>("Snow", null, false).gameObject };
        // Three inactive start areas at x 0, 100 and 200 on z 0.
        game.StartingAreas = Many(3, i => Place(Add<StartPosition>("StartingArea" + (i + 1), null, false).gameObject, 100 * i, 0));
        // Skyboxes are Materials, not GameObjects, so they are not in Engine.Objects, and Host's
        // show prints them only by name.
        game.Skyboxes = Enumerable.Range(1, 3).Select(i => new Material { name = "Skybox" + i }).ToArray();
        game.PausePanel = Make("PausePanel", canvas, false);
        game.C = new RCC_Settings();
        game.BNos = Bar("NosBar", canvas, 100f, 0f);
        game.Other = Many(2, i => Make("Other" + (i + 1), null, false));

        // The timer starts inactive, so AllowedTime and TimeShow on it, and everything parented to
        // it, stay out of every frame and out of tag searches until it is activated.
        GameObject timer = Make("Timer", canvas, false);
        game.T = timer.AddComponent<AllowedTime>();
        game.T.M = game;
        game.T.FailDialouge = Make("TimeFailDialog", canvas, false);
        game.T.TimeSlider = Bar("TimeSlider", timer, 150f, 0f);
        game.T.Bomb = Make("Bomb", timer, false);
        TimeShow clock = timer.AddComponent<TimeShow>();
        clock.t = game.T;
        clock.time = Add<Text>("TimeText", timer);
        Add<GemShow>("GemShow", canvas).Gems = Add<Text>("GemText", canvas);
        Add<CashShow>("CashShow", canvas).cash = Add<Text>("CashText", canvas);

        // Trigger gives each checkpoint a BoxCollider so that Engine.Trigger accepts it; its flag
        // is a separate root object, not parented to the checkpoint.
        Trigger<CheckPoint1>("CheckPoint1").Child = Make("CheckPoint1Flag");
        Trigger<CheckPoint2>("CheckPoint2").Child = Make("CheckPoint2Flag");
        Trigger<CheckPoint3>("CheckPoint3").Child = Make("CheckPoint3Flag");
        Trigger<CheckPoint4>("CheckPoint4").Child = Make("CheckPoint4Flag");
        Trigger<CheckPoint5>("CheckPoint5").Child = Make("CheckPoint5Flag");
        Place(Add<ReSwapn>("ReSwapn", null).gameObject, 10, 90);
        Place(Add<ReSwapn2>("ReSwapn2", null).gameObject, 20, 90);
        Place(Add<ReSpawn3>("ReSpawn3", null).gameObject, 30, 90);
        Place(Add<ReSpawn4>("ReSpawn4", null).gameObject, 40, 90);
        Place(Add<ReSpawn5>("ReSpawn5", null).gameObject, 50, 90);
        Trigger<LevelFail>("LevelFail").FailDialouge = Make("FailDialog", canvas, false);
        Trigger<Gem>("Gem1");
        Trigger<Gem>("Gem2");
        Trigger<BearTrap>("BearTrap").PuncturePanel = Make("PuncturePanel", canvas, false);

        StartCamera intro = Trigger<StartCamera>("StartCamera");
        // Tagged MainCamera and given a BoxCollider, so that enter StartCamera MainCamera finds it
        // by tag and passes the collider check.
        GameObject main = Make("MainCamera", null, true, "MainCamera");
        main.AddComponent<BoxCollider>();
        intro.cameras = new[] { main, Make("RaceCamera", null, false), Make("TopCamera", null, false) };
        intro.StartingPoint = Make("StartingPoint");
        intro.StartingPoint.AddComponent<Animator>().enabled = false;
        intro.SkipButton = Make("SkipButton", canvas);
        intro.Time = timer;
        intro.AC = Add<CameraPathBezierAnimator>("CameraPath", null);
        intro.AC.pathTime = 12f;
        for (int i = 1; i <= 2; i++)
        {
            // Opponents keep their AI controller disabled; each gets a child collider tagged
            // CompetitatorCollider for lookups by tag.
            GameObject opponent = Make("Opponent" + i, null, true, "CompetitatorCars");
            opponent.AddComponent<RCC_AICarController>().enabled = false;
            Make("Opponent" + i + "Collider", opponent, true, "CompetitatorCollider").AddComponent<BoxCollider>();
        }

        Place(Add<Helicopter>("Helicopter", null).gameObject, 10, 0).GetComponent<Helicopter>().Point = Make("HelicopterPoint").transform;
        Add<miscRotation>("Windmill", null);
        Place(Add<rotate>("Rotator", null).gameObject, 10, 0).GetComponent<rotate>().target = Make("RotatorTarget").transform;
        Place(Add<CameraMovement>("CameraMount", null).gameObject, 0, -10);
        // The brake light is a child of the standard car, with its Renderer off and its script
        // pointed at that car.
        CarController standard = Add<CarController>("StandardCar", null);
        GameObject light = Make("BrakeLight", standard.gameObject);
        light.AddComponent<Renderer>().enabled = false;
        light.AddComponent<BrakeLight>().car = standard;
    }

    /// <summary>
    /// Indices 0 to 9 get SuccessMission, 10 to 19 SuccessStunts and 20 to 29 SuccessFreemode;
    /// index 12, for example, makes Level13, whose Finish13 carries SuccessStunts. All levels start
    /// inactive and share one success panel.
    /// </summary>
    private static GameObject Level(int index, GameObject success, GameObject fail)
    {
        GameObject level = Make("Level" + (index + 1), null, false);
        GameObject finish = Make("Finish" + (index + 1), level);
        finish.AddComponent<BoxCollider>();
        if (index < 10)
        {
            finish.AddComponent<SuccessMission>().SuccessPanel = success;
        }
        else if (index < 20)
        {
            finish.AddComponent<SuccessStunts>().SuccessPanel = success;
        }
        else
        {
            SuccessFreemode arrival = finish.AddComponent<SuccessFreemode>();
            arrival.SuccessPanel = success;
            arrival.FailPanel = fail;
        }
        return level;
    }

    /// <summary>
    /// Each car is inactive and tagged Player, with collider children tagged InnerPlayer,
    /// FrontTires and FrontColliders that tag searches can find once the car is active.
    /// </summary>
    private static GameObject Car(int number)
    {
        GameObject car = Make("Car" + number, null, false, "Player");
        car.AddComponent<RCC_CarControllerV3>();
        car.AddComponent<Rigidbody>();
        Make("InnerPlayer" + number, car, true, "InnerPlayer").AddComponent<BoxCollider>();
        Make("FrontTires" + number, car, true, "FrontTires").AddComponent<BoxCollider>();
        Make("WheelLeft" + number, car, true, "FrontColliders").AddComponent<WheelCollider>();
        Make("WheelRight" + number, car, true, "FrontColliders").AddComponent<WheelCollider>();
        return car;
    }

    /// <summary>
    /// Makes ten buttons named like FreeLevel1, each with a lock child; only the first lock starts
    /// inactive, and buttons 2 to 10 are made not interactable.
    /// </summary>
    private static Button[] LevelButtons(int mode, GameObject list, out GameObject[] locks)
    {
        Button[] buttons = Many(10, i => Make(ModeNames[mode] + "Level" + (i + 1), list)).Select(b => b.AddComponent<Button>()).ToArray();
        locks = Many(10, i => Make(ModeNames[mode] + "Lock" + (i + 1), buttons[i].gameObject, i > 0));
        for (int i = 1; i < 10; i++)
        {
            buttons[i].interactable = false;
        }
        return buttons;
    }

    private static GameObject[] Arrows(string name, GameObject panel) => new[] { Make(name + "Back", panel, false), Make(name + "Next", panel) };

    private static Slider Bar(string name, GameObject parent, float max, float value)
    {
        Slider bar = Add<Slider>(name, parent);
        bar.maxValue = max;
        bar.value = value;
        return bar;
    }

    /// <summary>
    /// Trigger objects are active roots with a BoxCollider, which Engine.Trigger needs before it
    /// calls OnTriggerEnter.
    /// </summary>
    private static T Trigger<T>(string name) where T : Component, new()
    {
        T script = Add<T>(name, null);
        script.gameObject.AddComponent<BoxCollider>();
        return script;
    }

    private static T Add<T>(string name, GameObject parent, bool active = true) where T : Component, new() => Make(name, parent, active).AddComponent<T>();

    private static GameObject Place(GameObject placed, float x, float z)
    {
        placed.transform.position = new Vector3(x, 0, z);
        return placed;
    }

    private static GameObject[] Many(int count, Func<int, GameObject> make) => Enumerable.Range(0, count).Select(make).ToArray();

    /// <summary>
    /// A null parent leaves the object at the root, and an inactive object hides its whole subtree
    /// from activeInHierarchy.
    /// </summary>
    private static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        GameObject made = new GameObject(name) { tag = tag };
        made.transform.parent = parent?.transform;
        made.SetActive(active);
        return made;
    }
}
