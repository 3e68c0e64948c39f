// Each test starts the host afresh, as a new run of the game would, and plays through it.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    /// <summary>What the game printed since the test began: ad calls, opened pages, errors.</summary>
    protected readonly StringWriter Log = new StringWriter();

    protected Play()
    {
        Console.SetOut(Log);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        AudioListener.volume = 1f;
        AudioListener.pause = false;
        GamePlay.next = false;
        GamePlay.mode = false;
        Gem.Gems = 0;
        Host.Start();
    }

    protected static void Run(params string[] actions)
    {
        foreach (string action in actions)
        {
            Host.Run(action);
        }
    }

    /// <summary>Through the menu as a player: mode, the picks on the car panel, a level, Ads.</summary>
    protected static void Race(string proceed, string level, params string[] picks)
    {
        Run("click PlayScreen.Play", "click PlayScreen." + proceed);
        Run(picks);
        Run("click PlayScreen.SelectedCar", "click PlayScreen.CarSelected", "click PlayScreen." + level);
        Race();
    }

    /// <summary>Starts a race with the choices already saved, from the menu's Ads button.</summary>
    protected static void Race()
    {
        if (SceneManager.GetActiveScene().name == "Game")
        {
            Run("click GamePlay.Home", "wait 0.1");
        }
        Run("click PlayScreen.Ads", "wait 8.5");
    }

    protected static GameObject Find(string name) => Host.Find(name);

    protected static bool Shown(string name) => Find(name).activeInHierarchy;

    protected int Count(string printed) => Log.ToString().Split(printed).Length - 1;
}
