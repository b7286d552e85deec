// What every test shares: a fresh start of the program in a scene, typed commands, and reads of
// the objects on screen. The engine stand-in is one static world, so tests run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Harness
{
    protected readonly StringWriter Output = new StringWriter();

    static Dictionary<FieldInfo, object> firstStatics;

    /// <summary>Starts the program in the scene, with the statics a new process would have.</summary>
    protected void Start(string scene)
    {
        FreshStatics();
        Scenes.Start(scene);
    }

    /// <summary>A new start of the program on the same device: prefs and store kept, optionally one pref set first.</summary>
    protected void Relaunch(string scene, string pref = null, object value = null)
    {
        if (value is int) PlayerPrefs.SetInt(pref, (int)value);
        else if (value != null) PlayerPrefs.SetString(pref, (string)value);
        FreshStatics();
        Engine.LoadScene(scene);
        Engine.Step(Scenes.FrameTime);
    }

    /// <summary>Puts the game's plain static fields (flags, counts, references that start null)
    /// back to their values after type initialisation, as in a new process.</summary>
    static void FreshStatics()
    {
        if (firstStatics == null)
        {
            firstStatics = new Dictionary<FieldInfo, object>();
            // The melodies are built once per process and keep their notes; they stay.
            foreach (Type t in typeof(AllMissions).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters && t != typeof(AllMelodies)))
            {
                RuntimeHelpers.RunClassConstructor(t.TypeHandle);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    object v = f.GetValue(null);
                    if (!f.IsInitOnly && !f.IsLiteral && (v == null || v is string || v.GetType().IsValueType))
                        firstStatics[f] = v;
                }
            }
        }
        foreach (var pair in firstStatics) pair.Key.SetValue(null, pair.Value);
    }

    protected void Do(params string[] commands)
    {
        foreach (string c in commands) Commands.Run(c, Output);
    }

    protected static void Until(Func<bool> done, float seconds, string what)
    {
        for (float t = 0; t < seconds && !done(); t += Scenes.FrameTime) Engine.Step(Scenes.FrameTime);
        Assert.True(done(), "waited in vain for " + what);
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

    /// <summary>What was laid in the world (copies of prefabs) whose names start with one of the prefixes.</summary>
    protected static GameObject[] Laid(params string[] prefixes)
    {
        return Engine.SceneObjects.Where(g => g.name.EndsWith("(Clone)") && prefixes.Any(p => g.name.StartsWith(p))).ToArray();
    }

    /// <summary>Of what was laid with that tag, the one nearest the player, as `touch` picks among those of its name.</summary>
    protected static GameObject Nearest(string tag)
    {
        return Engine.SceneObjects.Where(g => g.tag == tag && g.name.EndsWith("(Clone)"))
            .OrderBy(g => Math.Abs(g.transform.position.z - PlayerController.thisPosition.z)).First();
    }

    /// <summary>Yesterday at this time, as the game saves a date in its prefs.</summary>
    protected static string Yesterday()
    {
        return DateTime.Now.AddDays(-1).ToBinary().ToString();
    }

    protected static void NoErrors()
    {
        Assert.Empty(Engine.Errors);
    }

    /// <summary>From the menu: Play, the given selection buttons, Select, into the gameplay scene.</summary>
    protected void ToGameplay(params string[] buttons)
    {
        Do("click Play");
        foreach (string b in buttons) Do("click " + b);
        Do("click Select", "wait 0.5");
        Assert.Equal("gameplay", Engine.CurrentScene);
    }

    /// <summary>Makes the given mission level (1 to 40) the current one, as finished levels would.</summary>
    protected static void Level(int level)
    {
        AllMissions.Static.lastRewardedMission = level - 2;
        AllMissions.Static.SetCurrentMission();
    }

    protected static BasicAchievement Task(string id)
    {
        return AchievementManager.GetAchievement(id);
    }
}
