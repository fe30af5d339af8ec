using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in and Global are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a fresh engine, fresh Global and no saved progress, and drives the game
/// through the example host's scenes and commands.
/// </summary>
public abstract class Play
{
    static readonly FieldInfo[] globals = typeof(Global).GetFields();
    static readonly object[] defaults = globals.Select(f => f.GetValue(null)).ToArray();

    protected Play()
    {
        Engine.Reset();
        for (int i = 0; i < globals.Length; i++)
            globals[i].SetValue(null, defaults[i]);
        UnityEngine.Random.InitState(7);
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands)
            Host.Run(command);
    }

    protected static string Scene => SceneManager.GetActiveScene().name;
    protected static bool Shown(string name) => GameObject.Find(name) != null;
    protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    protected static string Text(string name) => Get<Text>(name).text;

    protected static GameCase1 Menu()
    {
        Host.Start("GameCase 1");
        Do("frames 1");
        return Get<GameCase1>("GameCase1");
    }

    // From the menu into a run of the chosen mode, started and one frame in.
    protected static Hero Run(int mode = 0)
    {
        Menu();
        Do("send GameCase1 Game_Mode " + mode, "send GameCase1 Game_Start", "frames 1");
        return Get<Hero>("Hero");
    }

    protected static void Until(Func<bool> done, int most = 2000)
    {
        for (int i = 0; i < most && !done(); i++)
            Engine.Frame();
        Assert.True(done());
    }

    // A copy of the prefab at the hero (dy above it), and the hero touching it.
    protected static GameObject Touch(GameObject prefab, float dy = 0f)
    {
        Vector3 at = GameObject.Find("Hero").transform.position + new Vector3(0, dy, 0);
        GameObject copy = UnityEngine.Object.Instantiate(prefab, at, Quaternion.identity);
        Do("contact " + prefab.tag);
        return copy;
    }

    protected static string Printed(params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Do(commands);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    protected static GRManger Manager => Get<GRManger>("GRManger");

    protected static string Save(int stage, int value, int marker = 100)
    {
        string[] entries = new string[200];
        for (int i = 0; i < 200; i++)
            entries[i] = i == stage ? value.ToString() : i == 199 ? marker.ToString() : "-1";
        return string.Join("|", entries);
    }
}
