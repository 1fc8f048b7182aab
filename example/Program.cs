/*
 * Drives one session as the host: it loads the scene, advances the engine loop in fixed 1/60 s
 * frames, calls the button handlers directly and hands the player OnTriggerEnter2D messages,
 * printing state after each step. The order matters. One frame runs every Start before anything is
 * read. The 45 s of spawning comes before the touches, because each touch needs a live object of
 * its kind. The Eagle touch, which ends the run unless the shield is on, comes after the pickups
 * and power-ups.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays one session of the game on the stand-in engine, doing the host's part: it loads the
/// scene, runs frames of 1/60 s, presses the buttons and sends OnTriggerEnter2D to the player as
/// the physics engine would.
/// </summary>
public static class Program
{
    const float FrameTime = 1f / 60f;
    static ExampleScene scene;

    public static void Main()
    {
        scene = ExampleScene.Load();
        Console.WriteLine("Lifetime totals loaded from " + Application.persistentDataPath + ": " + Save_Load.PersistentGameOverCount + " games, high score " + Save_Load.PersistentHighScore + ", score " + Save_Load.PersistentLTDScore + ", coins " + Save_Load.PersistentCoinsCollected);

        Step("First frame (the Test sprite logs its width, then is switched off)");
        Run(FrameTime);
        // Start has already run in that frame; switching the object off keeps RunFrame from
        // calling its Update again.
        scene.TestSprite.SetActive(false);
        Console.WriteLine("  background: " + (scene.DayBackground.activeSelf ? "day" : "night") + ", loading label alpha " + scene.LoadingLabel.color.a.ToString("0.00"));

        Step("Google Play leaderboard button, twice");
        scene.GooglePlayScript.LeaderboardUI();
        Console.WriteLine("  signed in: " + Social.localUser.authenticated);
        scene.GooglePlayScript.LeaderboardUI();

        Step("Play: HazardPooling.StartSpawn, then 45 s");
        scene.HazardPooling.StartSpawn();
        Run(45);
        foreach (GameObject prefab in scene.Prefabs)
        {
            Console.WriteLine("  " + prefab.tag + ": " + GameObject.FindGameObjectsWithTag(prefab.tag).Length + " active");
        }
        Console.WriteLine("  ground x " + scene.GroundTiles[0].transform.position.x.ToString("0.00") + " and " + scene.GroundTiles[1].transform.position.x.ToString("0.00") + ", cloud x " + scene.Cloud.transform.position.x.ToString("0.00"));

        foreach (string kind in new[] { "Money", "MapPiece", "Flag", "Radbeak", "Chili", "Hawk", "Beakola" })
        {
            Touch(kind);
        }

        Step("6 s later");
        Run(6);
        PrintState();

        // This ends the run only if PowerupManager reports the shield off, as TapController's
        // switch decides; otherwise the Eagle scores as a lit-up bird.
        Touch("Eagle");
        Console.WriteLine("  game over: " + scene.GameManager.GameOver + ", \"" + scene.GameOverPage.GetComponent<Text>().text + "\", totals saved in " + Application.persistentDataPath);
        Run(1);
        Console.WriteLine("  ground x " + scene.GroundTiles[0].transform.position.x.ToString("0.00") + " one second after game over");

        Step("Game Center achievements and leaderboard buttons");
        scene.GameCenterAchievements.AchievementUI();
        scene.GameCenterAchievements.LeaderboardUI();

        Step("Share button, then a frame");
        scene.ShareButton.buttonClick();
        Run(FrameTime);

        Step("Open the stats page");
        scene.PlayerStats.gameObject.SetActive(true);
        // One frame lets RunFrame call the page's Start, which is due now that the object is
        // active, before the labels are read.
        Run(FrameTime);
        foreach (Text label in scene.StatsLabels)
        {
            Console.WriteLine("  " + label.name + ": " + label.text);
        }

        Step("Close the game over page");
        scene.GameOverPage.SetActive(false);
        Console.WriteLine("  ad label: \"" + scene.UnityAds.AdText.text + "\"");

        Step("Quit button");
        scene.QuitOnClick.OnApplicationQuit();
        Console.WriteLine("  quit: " + EngineLoop.HasQuit);
    }

    static void Step(string description)
    {
        Console.WriteLine();
        Console.WriteLine("> " + description);
    }

    static void Run(float seconds)
    {
        // Math.Round turns the float quotient into a frame count: 45 s gives 2700 frames, 6 s
        // gives 360 and FrameTime gives 1. A quotient such as 2699.9998 still gives 2700, where
        // truncation would drop a frame.
        for (int frame = 0; frame < Math.Round(seconds / FrameTime); frame++)
        {
            EngineLoop.RunFrame(FrameTime);
        }
    }

    // The physics engine's trigger message for a spawned object of that kind, then one frame
    static void Touch(string kind)
    {
        Step("Touch: " + kind + " (the trigger message, then a frame)");
        // This takes the first object with that tag and throws IndexOutOfRangeException if the
        // lookup finds none, so the kind must have spawned beforehand.
        GameObject touched = GameObject.FindGameObjectsWithTag(kind)[0];
        // SendMessage reaches TapController's private OnTriggerEnter2D, which acts on the
        // collider's tag; the frame that follows lets Update-driven effects show in PrintState.
        scene.Player.gameObject.SendMessage("OnTriggerEnter2D", touched.GetComponent<Collider2D>());
        Run(FrameTime);
        PrintState();
    }

    static void PrintState()
    {
        Console.WriteLine("  score " + scene.Player.Score + ", ScrollSpeed " + scene.GameManager.ScrollSpeed + ", shield " + (scene.PowerupManager.ShieldOn ? "on" : "off") + ", fire " + (scene.PowerupManager.Fire.activeSelf ? "on" : "off") + ", multiplier label " + (scene.RadbeakLabel.gameObject.activeSelf ? "\"" + scene.RadbeakLabel.text + "\"" : "hidden"));
        foreach (Text label in scene.BonusLabels)
        {
            // Bonus labels are built at alpha 0, so only those that something has faded in are
            // printed.
            if (label.color.a > 0)
            {
                Console.WriteLine("  bonus label " + label.name + " \"" + label.text + "\" at alpha " + label.color.a.ToString("0.00"));
            }
        }
    }
}
