using UnityEngine;

/// <summary>
/// Holds the state of the run that the other scripts read every frame, and ends the run when the
/// player dies.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    public bool GameOver = false;

    // -5 is the normal speed; the power-ups change it.
    public float ScrollSpeed = -5f;
    public int scoremultiplier = 1;

    // Holds HighScoreText; inactive while playing.
    public GameObject gameOverPage;

    private void Awake()
    {
        Instance = this;

        // Load the lifetime totals before any script reads them
        Save_Load.Load();
    }

    /// <summary>
    /// Ends the run: records the lifetime totals and the high score, posts the score, reports the
    /// milestones, saves, then shows the game over page.
    /// </summary>
    public void PlayerDied()
    {
        GameOver = true;

        float score = TapController.tapControllerInstance.Score;
        Save_Load.PersistentGameOverCount += 1;
        Save_Load.PersistentLTDScore += score;
        if (score > Save_Load.PersistentHighScore)
        {
            Save_Load.PersistentHighScore = score;
        }

        GameCenterAchievements.AddScoreToLeaderBoard((int)score);
        GameCenterAchievements.CoinAchievementManager();
        GameCenterAchievements.RadBeakAchievementManager();
        GameCenterAchievements.BeakolaAchievementManager();
        GameCenterAchievements.MapAchievementManager();
        GameCenterAchievements.ChiliAchievementManager();
        GameCenterAchievements.PointsAchievementManager();
        GameCenterAchievements.WatchAdAchievementManager();

        Save_Load.Save();
        gameOverPage.SetActive(true);
    }
}
