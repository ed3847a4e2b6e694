using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test as a fresh process would, with the given scene open in the example's host.</summary>
public abstract class SceneTest
{
    protected SceneTest(string scene)
    {
        Engine.Reset();
        Main.sound = true;
        GameManager.adMobBool = false;
        GameManager.time = true;
        Host.Run("load " + scene);
    }

    protected static bool Shown(string name) => Host.Find(name).activeSelf;

    protected static string TextOf(string name) => Host.Find(name).GetComponent<Text>().text;

    protected static List<string> Banners => admob.Admob.Instance().Banners;
}
