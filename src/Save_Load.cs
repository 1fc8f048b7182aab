/*
 * Keeps the lifetime totals as static fields that any script reads and updates directly, and
 * copies them to and from the JSON file at SavePath. GameManager loads them in Awake and, when the
 * player dies, adds the run's results and calls Save; TapController bumps the pickup counters
 * during play. Save and Load copy the fields one by one through a MivitecData object. A new total
 * therefore needs a field here, a matching member there and a line in both methods, or it will not
 * survive a restart.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The lifetime totals, kept between runs in one MivitecData file under the persistent data path.
/// </summary>
public static class Save_Load
{
    public static int PersistentGameOverCount;
    /// <summary>
    /// This is raised only when a finished run's score beats it.
    /// </summary>
    public static float PersistentHighScore;
    public static int PersistentBeakolaCollected;
    public static int PersistentRadbeakCollected;
    public static int PersistentCoinsCollected;
    public static int PersistentMapsCollected;
    public static int PersistentChilisCollected;
    public static int PersistentBirdsLitUp;
    public static int PersistentRewardAdCount;
    public static int PersistentReplayCount;
    public static int PersistentShareCount;

    /// <summary>
    /// The sum of every finished run's score, added in GameManager.PlayerDied.
    /// </summary>
    public static float PersistentLTDScore;

    public static string PersistentSaveDate;

    public static int PersistentFlag2018;
    public static int PersistentBurger2018;
    public static int PersistentCup2018;
    public static int PersistentFries2018;
    public static int PersistentBombPop2018;

    static string SavePath
    {
        get { return Path.Combine(Application.persistentDataPath, "MivitecData.json"); }
    }

    public static void Save()
    {
        // The current local time in the current culture's default format, stored as a string.
        PersistentSaveDate = DateTime.Now.ToString();

        MivitecData data = new MivitecData();
        data.PersistentGameOverCount = PersistentGameOverCount;
        data.PersistentHighScore = PersistentHighScore;
        data.PersistentBeakolaCollected = PersistentBeakolaCollected;
        data.PersistentRadbeakCollected = PersistentRadbeakCollected;
        data.PersistentCoinsCollected = PersistentCoinsCollected;
        data.PersistentMapsCollected = PersistentMapsCollected;
        data.PersistentChilisCollected = PersistentChilisCollected;
        data.PersistentBirdsLitUp = PersistentBirdsLitUp;
        data.PersistentRewardAdCount = PersistentRewardAdCount;
        data.PersistentReplayCount = PersistentReplayCount;
        data.PersistentShareCount = PersistentShareCount;
        data.PersistentLTDScore = PersistentLTDScore;
        data.PersistentSaveDate = PersistentSaveDate;
        data.PersistentFlag2018 = PersistentFlag2018;
        data.PersistentBurger2018 = PersistentBurger2018;
        data.PersistentCup2018 = PersistentCup2018;
        data.PersistentFries2018 = PersistentFries2018;
        data.PersistentBombPop2018 = PersistentBombPop2018;

        // Each save replaces the whole file.
        File.WriteAllText(SavePath, JsonUtility.ToJson(data));
    }

    /// <summary>
    /// Leaves the totals as they are when nothing has been saved yet.
    /// </summary>
    public static void Load()
    {
        // On a first run there is no file, and the totals keep their defaults: zero, and null for
        // the save date.
        if (!File.Exists(SavePath))
        {
            return;
        }

        // Every field is overwritten from the file, so any change made to the totals before Load
        // is lost.
        MivitecData data = JsonUtility.FromJson<MivitecData>(File.ReadAllText(SavePath));
        PersistentGameOverCount = data.PersistentGameOverCount;
        PersistentHighScore = data.PersistentHighScore;
        PersistentBeakolaCollected = data.PersistentBeakolaCollected;
        PersistentRadbeakCollected = data.PersistentRadbeakCollected;
        PersistentCoinsCollected = data.PersistentCoinsCollected;
        PersistentMapsCollected = data.PersistentMapsCollected;
        PersistentChilisCollected = data.PersistentChilisCollected;
        PersistentBirdsLitUp = data.PersistentBirdsLitUp;
        PersistentRewardAdCount = data.PersistentRewardAdCount;
        PersistentReplayCount = data.PersistentReplayCount;
        PersistentShareCount = data.PersistentShareCount;
        PersistentLTDScore = data.PersistentLTDScore;
        PersistentSaveDate = data.PersistentSaveDate;
        PersistentFlag2018 = data.PersistentFlag2018;
        PersistentBurger2018 = data.PersistentBurger2018;
        PersistentCup2018 = data.PersistentCup2018;
        PersistentFries2018 = data.PersistentFries2018;
        PersistentBombPop2018 = data.PersistentBombPop2018;
    }
}
