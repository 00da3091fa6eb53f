using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The host's part in the tests: a fresh start of the app, the example's levels, frames and taps.</summary>
static class Host
{
    public static GameCenterServer center = new GameCenterServer();

    /// <summary>
    /// As a new start of the app: every static of the game back to its first value (all of them are the type's
    /// default), the engine's own values reset and its scene emptied.
    /// </summary>
    public static void Fresh()
    {
        foreach (Type t in typeof(UIEvent).Assembly.GetTypes().Concat(typeof(Engine).Assembly.GetTypes()).Where(t => !t.ContainsGenericParameters))
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly && (t.Assembly == typeof(UIEvent).Assembly || f.FieldType.IsValueType)) f.SetValue(null, null);
        Time.timeScale = 1;
        Engine.Clear();
        PlayerPrefs.DeleteAll();
        Activity.calls.Clear();
        typeof(UnityEngine.Random).GetField("source", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new System.Random(7));
    }

    public static void Level1(string versionUrl = null)
    {
        Fresh();
        Scenes.Level1(versionUrl ?? center.checkVersionUrl);
    }

    public static void Menu()
    {
        Level1();
        Until(() => GameState.m_currentState == GameState._currentState.Normal);
    }

    public static CarControl Started(float z = 8)
    {
        Menu();
        UIEvent.m_UIevent.startGame();
        Car.transform.position = new Vector3(0, 0, z);
        return Car;
    }

    public static CarControl Car { get { return UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>(); } }

    public static T Find<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }

    public static AndroidJavaObject Activity
    {
        get { return new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity"); }
    }

    /// <summary>A clone of traffic prefab i in the car's lane at z.</summary>
    public static GameObject AI(int i, float z)
    {
        return ((Transform)UnityEngine.Object.Instantiate(produceAICar.m_producedAICar.aiCars[i], new Vector3(0, 0, z), Quaternion.identity)).gameObject;
    }

    public static void Frames(int n)
    {
        for (int i = 0; i < n; i++) Engine.Frame();
    }

    /// <summary>Runs frames until done holds and tells how many it took.</summary>
    public static int Until(Func<bool> done, int most = 3000)
    {
        int n = 0;
        for (; !done(); n++)
        {
            Assert.True(n < most, "never came");
            Engine.Frame();
        }
        return n;
    }

    public static string Output(Action act)
    {
        TextWriter old = Console.Out;
        var text = new StringWriter();
        Console.SetOut(text);
        try { act(); }
        finally { Console.SetOut(old); }
        return text.ToString();
    }
}
