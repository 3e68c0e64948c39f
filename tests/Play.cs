// Each test starts the host afresh, as a new run of the game would, and plays through it.
using System;
using System.IO;
using UnityEngine;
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

    protected static GameObject Find(string name) => Host.Find(name);
}
