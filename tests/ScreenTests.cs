/*
 * Checks the pages and platform services: the game over and stats pages, the Game Center and
 * Google Play scripts reporting through Social, the share button's screenshot, quitting, and a
 * coroutine started by a name with no method. Tests seed Save_Load totals, sign in through
 * SceneTest where reports are wanted, and compare the IDs from Reported() or the text captured by
 * Log. Each expected ID list is written in sorted order and holds every report made so far in the
 * test.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : SceneTest
{
    [Fact]
    public void GameOverPageShowsTheHighScoreAndResetsTheAdLabelOnLeaving()
    {
        // Set before the first frame, so the page reads 120 when shown.
        Save_Load.PersistentHighScore = 120;
        Run(FrameTime);
        scene.UnityAds.AdText.text = "Reward earned";
        scene.GameOverPage.SetActive(true);
        Assert.Equal("High Score: 120", scene.GameOverPage.GetComponent<Text>().text);
        // Hiding the page puts back the ad prompt overwritten above.
        scene.GameOverPage.SetActive(false);
        Assert.Equal("Unlock the Ad to earn a Reward!", scene.UnityAds.AdText.text);
    }

    [Fact]
    public void StatsPageShowsEveryLifetimeTotal()
    {
        Save_Load.PersistentLTDScore = 1;
        Save_Load.PersistentBeakolaCollected = 2;
        Save_Load.PersistentRadbeakCollected = 3;
        Save_Load.PersistentCoinsCollected = 4;
        Save_Load.PersistentMapsCollected = 5;
        Save_Load.PersistentChilisCollected = 6;
        Save_Load.PersistentBirdsLitUp = 7;
        Save_Load.PersistentRewardAdCount = 8;
        Save_Load.PersistentReplayCount = 9;
        Save_Load.PersistentShareCount = 10;
        Save_Load.PersistentFlag2018 = 11;
        Save_Load.PersistentBurger2018 = 12;
        Save_Load.PersistentCup2018 = 13;
        Save_Load.PersistentFries2018 = 14;
        Save_Load.PersistentBombPop2018 = 15;
        scene.PlayerStats.gameObject.SetActive(true);
        Run(FrameTime);
        // The totals were set to 1 through 15 in the order the stats labels list them, so label i
        // must show i + 1; changing either order breaks the test.
        for (int i = 0; i < scene.StatsLabels.Count; i++)
        {
            Assert.Equal((i + 1).ToString(), scene.StatsLabels[i].text);
        }
    }

    [Fact]
    public void GameCenterReportsFromStartAndItsButtons()
    {
        SignIn();
        Run(FrameTime);
        // Signing in and the first frame report authentication and the start-playing achievement.
        Assert.Equal(new[] { "GameCenterAuthentication1", "YOUR_ACHIEVEMENT_ID_START_PLAYING" }, Reported());
        string log = Log(() => scene.GameCenterAchievements.LeaderboardUI());
        Assert.Contains("Leaderboards:", log);
        scene.GameCenterAchievements.AchievementUI();
        // After events 2, 3 and 5 the list still holds the two earlier reports.
        scene.GameCenterAchievements.EventAchievementManager(2);
        scene.GameCenterAchievements.EventAchievementManager(3);
        scene.GameCenterAchievements.EventAchievementManager(5);
        Assert.Equal(new[] { "70578353", "70578355", "GameCenterAuthentication1", "TestAchievement1", "TestLeaderboard1", "YOUR_ACHIEVEMENT_ID_START_PLAYING" }, Reported());
    }

    [Fact]
    public void GameCenterButtonsDoNothingWhileSignedOut()
    {
        Run(FrameTime);
        string log = Log(() => scene.GameCenterAchievements.LeaderboardUI());
        scene.GameCenterAchievements.AchievementUI();
        GameCenterAchievements.AddScoreToLeaderBoard(10);
        // Signed out, the buttons log nothing and the static leaderboard call reports nothing.
        Assert.Equal("", log);
        Assert.False(Social.localUser.authenticated);
        Assert.Empty(Reported());
    }

    [Fact]
    public void MilestoneManagersReportEveryTierMet()
    {
        SignIn();
        // Each total is set so that every tier of its manager is expected to be met, 17 IDs in
        // all.
        Save_Load.PersistentCoinsCollected = 600;
        Save_Load.PersistentRadbeakCollected = 1000;
        Save_Load.PersistentBeakolaCollected = 50;
        Save_Load.PersistentMapsCollected = 1;
        Save_Load.PersistentChilisCollected = 9;
        Save_Load.PersistentRewardAdCount = 100;
        Save_Load.PersistentLTDScore = 9000;
        GameCenterAchievements.CoinAchievementManager();
        GameCenterAchievements.RadBeakAchievementManager();
        GameCenterAchievements.BeakolaAchievementManager();
        GameCenterAchievements.MapAchievementManager();
        GameCenterAchievements.ChiliAchievementManager();
        GameCenterAchievements.WatchAdAchievementManager();
        GameCenterAchievements.PointsAchievementManager();
        Assert.Equal(new[]
        {
            "70578356", "70578357", "70578538", "70578539",
            "70578815", "70578816", "70578817", "70578818", "70578819", "70578820", "70578821",
            "70579888", "70579908", "70579909", "70579910",
            "Prestiged", "ReallyPrestiged"
        }, Reported());
    }

    [Fact]
    public void GooglePlayButtonSignsInFirstThenShows()
    {
        Run(FrameTime);
        // The first press only signs in and shows nothing; the second shows the leaderboards.
        string log = Log(() => scene.GooglePlayScript.LeaderboardUI());
        Assert.True(Social.localUser.authenticated);
        Assert.Equal("", log);
        log = Log(() => scene.GooglePlayScript.LeaderboardUI());
        Assert.Contains("Leaderboards:", log);
        log = Log(() => scene.GooglePlayScript.AchievementUI());
        Assert.Contains("Achievements:", log);

        scene.GooglePlayScript.EventAchievementManager(1);
        scene.GooglePlayScript.EventAchievementManager(0);
        scene.GooglePlayScript.EventAchievementManager(3);
        // The three events leave only two IDs in the report list.
        Assert.Equal(new[] { "YOUR_ACHIEVEMENT_ID_PAUSE", "YOUR_ACHIEVEMENT_ID_START_PLAYING" }, Reported());
    }

    [Fact]
    public void ShareButtonReportsThenPostsThePngAtTheEndOfTheFrame()
    {
        Run(FrameTime);
        SignIn();
        string path = Path.Combine(dataPath, "InstagramShare.png");
        // The click reports at once, but the picture is only written after the next frame runs.
        scene.ShareButton.buttonClick();
        Assert.Equal(new[] { "70578355" }, Reported());
        Assert.False(File.Exists(path));

        string log = Log(() => Run(FrameTime));
        // That frame logs the share text and the file's path.
        Assert.Contains("Nerf that! @sinpigames #hoothoot #noticemesinpi", log);
        Assert.Contains(path, log);
        byte[] png = File.ReadAllBytes(path);
        // The first eight bytes must be the PNG file signature.
        Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, png[..8]);
        // Afterwards the camera's target and RenderTexture.active are both back to null.
        Assert.Null(Camera.main.targetTexture);
        Assert.Null(RenderTexture.active);
    }

    [Fact]
    public void QuitButtonQuitsTheApplication()
    {
        Run(FrameTime);
        scene.QuitOnClick.OnApplicationQuit();
        Assert.True(EngineLoop.HasQuit);
    }

    [Fact]
    public void CoroutineWithNoMethodLogsAndGoesOn()
    {
        Run(FrameTime);
        // No coroutine method named RewindTime exists, so starting it by name logs an error and
        // returns, and the caller still logs that it ran.
        string log = Log(() => scene.PowerupManager.RewindTime());
        Assert.Contains("Coroutine 'RewindTime' couldn't be started!", log);
        Assert.Contains("Rewind Time Ran", log);
    }
}
