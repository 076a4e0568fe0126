using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's and the plugin's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from cleared PlayerPrefs and objects of its own, reads what the scripts log,
// and destroys its objects at its end as the engine does when a scene unloads.
public abstract class SceneTest : IDisposable
{
    protected readonly StringWriter log = new StringWriter();
    readonly List<GameObject> objects = new List<GameObject>();

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Console.SetOut(log);
        UM_InAppPurchaseManager.instance = new UM_InAppPurchaseManager();
    }

    protected GameObject Make(string name)
    {
        var gameObject = new GameObject(name);
        objects.Add(gameObject);
        return gameObject;
    }

    // The persistent object as the example builds it, started.
    protected GlobalGameController Controller()
    {
        var persistent = Make("GameController");
        persistent.AddComponent<UM_BillingExample>();
        var game = persistent.AddComponent<GlobalGameController>();
        persistent.AddComponent<UM_AdExample>();
        persistent.SendMessage("Start");
        return game;
    }

    public void Dispose() => objects.ForEach(UnityEngine.Object.Destroy);
}
