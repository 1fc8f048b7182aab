using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

// The stand-in engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets the example's scene on a cleared engine, its lifetime totals at zero and its
/// persistent data in a temporary folder.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected const float FrameTime = 1f / 60f;
    protected readonly string dataPath = Directory.CreateTempSubdirectory().FullName;
    protected ExampleScene scene;

    protected SceneTest()
    {
        // Resetting first keeps objects, coroutines and the quit mark of an earlier test out of
        // this one.
        EngineLoop.Reset();
        Application.persistentDataPath = dataPath;
        ClearTotals();
        scene = ExampleScene.Load();
    }

    public void Dispose()
    {
        Directory.Delete(dataPath, true);
    }

    protected static void ClearTotals()
    {
        foreach (FieldInfo field in typeof(Save_Load).GetFields())
        {
            // Strings become null and value types their default, such as zero or false.
            field.SetValue(null, field.FieldType == typeof(string) ? null : Activator.CreateInstance(field.FieldType));
        }
    }

    protected static void Run(float seconds)
    {
        // The frame count is rounded, so 1 second gives 60 frames and 0.5 seconds gives 30.
        for (int frame = 0; frame < Math.Round(seconds / FrameTime); frame++)
        {
            EngineLoop.RunFrame(FrameTime);
        }
    }

    protected static int Active(string kind)
    {
        return GameObject.FindGameObjectsWithTag(kind).Length;
    }

    // A pooled object of that kind, spawned as HazardPooling does, touched by the player
    protected GameObject Touch(string kind)
    {
        GameObject touched = UnityEngine.Object.Instantiate(scene.Prefabs.Find(prefab => prefab.tag == kind));
        touched.SetActive(true);
        // With no physics, the trigger message is sent to the player directly.
        scene.Player.gameObject.SendMessage("OnTriggerEnter2D", touched.GetComponent<Collider2D>());
        return touched;
    }

    protected static void SignIn()
    {
        Social.localUser.Authenticate(success => { });
    }

    protected static string[] Reported()
    {
        string[] ids = null;
        Social.LoadAchievements(achievements => ids = Array.ConvertAll(achievements, achievement => achievement.id));
        // Sorting lets callers compare against a fixed order.
        Array.Sort(ids);
        return ids;
    }

    protected static string Log(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }
}
