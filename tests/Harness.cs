// What every test shares: a fresh start of the program in a scene, typed commands, and reads of
// the objects on screen. The engine stand-in is one static world, so tests run one at a time.
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Harness
{
    protected readonly StringWriter Output = new StringWriter();

    /// <summary>Starts the program in the scene, with the statics a new process would have.</summary>
    protected void Start(string scene)
    {
        AllMissions.wasLoaded = false;
        DisplayBanner.firstLaunch = true;
        Scenes.Start(scene);
    }

    protected void Do(params string[] commands)
    {
        foreach (string c in commands) Commands.Run(c, Output);
    }

    protected static GameObject Find(string name)
    {
        return Engine.SceneObjects.FirstOrDefault(g => g.name == name);
    }

    protected static string TextOf(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }

    protected static T Get<T>(string name)
    {
        return Find(name).GetComponent<T>();
    }

    protected static int Balance(string id)
    {
        return Soomla.Store.StoreInventory.GetItemBalance(id);
    }

    protected static void NoErrors()
    {
        Assert.Empty(Engine.Errors);
    }
}
