/*
 * Checks what happens when the player touches pickups, enemy birds and the eagle: the score, the
 * static totals kept in Save_Load, the bonus labels, and game over with its records, reports and
 * save file. Each test works on SceneTest's scene, advancing it with Run and touching objects by
 * kind with Touch, and some rely on timings checked in PowerupTests, such as the Chili shield
 * lasting five seconds. The last two tests show that totals are written to a file and read back,
 * also across a reload of the scene.
 */
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : SceneTest
{
    [Theory]
    [InlineData("Money", "PersistentCoinsCollected", "CoinScoreText", 1)]
    [InlineData("MapPiece", "PersistentMapsCollected", "MapScoreText", 50)]
    [InlineData("Flag", "PersistentFlag2018", "FlagScoreText", 20)]
    [InlineData("Burger", "PersistentBurger2018", "BurgerScoreText", 5)]
    [InlineData("Cup", "PersistentCup2018", "CupScoreText", 5)]
    [InlineData("Fries", "PersistentFries2018", "FriesScoreText", 5)]
    [InlineData("BombPop", "PersistentBombPop2018", "BombPopScoreText", 5)]
    public void PickupScoresCountsShowsItsLabelAndGoesBackToItsPool(string kind, string total, string labelName, float points)
    {
        Run(FrameTime);
        GameObject pickup = Touch(kind);
        Assert.Equal(points, scene.Player.Score);
        // The total is read by reflection and boxed, so the check passes only when the field is an
        // int holding 1; a float field holding 1 would not equal the boxed int.
        Assert.Equal(1, typeof(Save_Load).GetField(total).GetValue(null));
        Text label = scene.BonusLabels.Find(bonus => bonus.name == labelName);
        // points is a float, so 50 prints as "50" and the label must show the points with no
        // decimals.
        Assert.Equal(points.ToString(), label.text);
        Assert.True(label.color.a > 0);
        Assert.False(pickup.activeSelf);
        // 0.6 seconds is enough for the label to fade fully; PowerupTests finds it gone after
        // 0.55.
        Run(0.6f);
        Assert.True(label.color.a <= 0);
    }

    [Fact]
    public void EnemyBirdIsLitUpWithShieldAndEndsTheRunWithout()
    {
        Run(FrameTime);
        Touch("Chili");
        // The Chili shield is only up a frame after the pickup, so a frame runs before the hawk is
        // touched.
        Run(FrameTime);
        GameObject hawk = Touch("Hawk");
        Assert.False(scene.GameManager.GameOver);
        // With the shield on, the hawk adds EagleScore to an empty score instead of ending the
        // run, and its label reads 10.
        Assert.Equal(scene.Player.EagleScore, scene.Player.Score);
        Assert.Equal(1, Save_Load.PersistentBirdsLitUp);
        Assert.Equal("10", scene.BonusLabels.Find(bonus => bonus.name == "EnemyScoreText").text);
        Assert.False(hawk.activeSelf);

        // 5.1 seconds outlasts the five-second Chili, so the shield is down when the blue jay is
        // touched.
        Run(5.1f);
        GameObject blueJay = Touch("BlueJay");
        Assert.True(scene.GameManager.GameOver);
        Assert.True(blueJay.activeSelf);

        // After game over a pickup neither scores nor counts: the score is unchanged and the coin
        // total stays 0.
        Touch("Money");
        Assert.Equal(scene.Player.EagleScore, scene.Player.Score);
        Assert.Equal(0, Save_Load.PersistentCoinsCollected);
    }

    [Fact]
    public void GameOverRecordsPostsReportsSavesAndShowsThePage()
    {
        // Signed in so the leaderboard and achievement reports below are recorded.
        SignIn();
        Run(FrameTime);
        Touch("MapPiece");
        Touch("Eagle");

        Assert.True(scene.GameManager.GameOver);
        Assert.Equal(1, Save_Load.PersistentGameOverCount);
        // The map piece's 50 points are the whole run, so the lifetime score, the high score and
        // the leaderboard best all become 50.
        Assert.Equal(50, Save_Load.PersistentLTDScore);
        Assert.Equal(50, Save_Load.PersistentHighScore);
        long best = 0;
        Social.LoadScores("LeaderBoard0", scores => best = scores[0].value);
        Assert.Equal(50, best);
        Assert.Contains("70579888", Reported());
        // The save file in dataPath holds the totals as JSON, the count as a plain number.
        Assert.Contains("\"PersistentGameOverCount\":1", File.ReadAllText(Path.Combine(dataPath, "MivitecData.json")));
        Assert.True(scene.GameOverPage.activeSelf);
    }

    [Fact]
    public void LowerScoreKeepsTheHighScore()
    {
        // The run's 50 points are below the high score of 1000, which stays, while the lifetime
        // score adds them to give 1050.
        Save_Load.PersistentHighScore = 1000;
        Save_Load.PersistentLTDScore = 1000;
        Run(FrameTime);
        Touch("MapPiece");
        Touch("Eagle");
        Assert.Equal(1000, Save_Load.PersistentHighScore);
        Assert.Equal(1050, Save_Load.PersistentLTDScore);
    }

    [Fact]
    public void TotalsSurviveARestart()
    {
        Run(FrameTime);
        Touch("Money");
        Touch("Eagle");

        // The engine is reset and the in-memory totals cleared before reloading, so the values
        // checked can only come from what was saved.
        EngineLoop.Reset();
        ClearTotals();
        scene = ExampleScene.Load();
        Assert.Equal(1, Save_Load.PersistentCoinsCollected);
        Assert.Equal(1, Save_Load.PersistentGameOverCount);
        // The high score is 1 because the coin, worth 1 point as in the theory above, was the
        // run's only score.
        Assert.Equal(1, Save_Load.PersistentHighScore);
    }

    [Fact]
    public void SaveThenLoadGivesBackEveryTotalAndLoadWithoutAFileKeepsThem()
    {
        Save_Load.PersistentCoinsCollected = 7;
        // Loading before any save leaves the 7 in place.
        Save_Load.Load();
        Assert.Equal(7, Save_Load.PersistentCoinsCollected);

        FieldInfo[] fields = typeof(Save_Load).GetFields();
        for (int i = 0; i < fields.Length; i++)
        {
            if (fields[i].FieldType != typeof(string))
            {
                fields[i].SetValue(null, System.Convert.ChangeType(i + 1, fields[i].FieldType));
            }
        }
        Save_Load.Save();
        string saveDate = Save_Load.PersistentSaveDate;
        // Saving must have set PersistentSaveDate.
        Assert.NotNull(saveDate);
        ClearTotals();
        Save_Load.Load();
        for (int i = 0; i < fields.Length; i++)
        {
            // Every string field is expected to hold the save date, and every other field the
            // value it had before the save.
            Assert.Equal(fields[i].FieldType == typeof(string) ? saveDate : System.Convert.ChangeType(i + 1, fields[i].FieldType), fields[i].GetValue(null));
        }
    }
}
