/*
 * Checks the timed powerups and the bonus labels: Chili's speed boost with shield and fire,
 * Beakola's slowdown, Radbeak's score multiplier, the Shield script, and how bonus labels move,
 * fade and change color. Each test runs the scene from SceneTest a frame at a time or over spans
 * of seconds with Run, touches objects with Touch, and reads the managers' public state. Some
 * cases end the run with the eagle while an effect lasts, to check that the effect is still
 * undone.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PowerupTests : SceneTest
{
    [Fact]
    public void ChiliBoostsSpeedWithShieldAndFireForFiveSeconds()
    {
        Run(FrameTime);
        Touch("Chili");
        // The boost takes the scroll speed from the normal -5 to -13 at once.
        Assert.Equal(-13, scene.GameManager.ScrollSpeed);
        Assert.True(scene.PowerupManager.Fire.GetComponent<ParticleSystem>().isPlaying);
        // Shield and fire are checked only after another frame, while the fire's particles play at
        // once.
        Run(FrameTime);
        Assert.True(scene.PowerupManager.ShieldOn);
        Assert.True(scene.PowerupManager.Shield.activeSelf);
        Assert.True(scene.PowerupManager.Fire.activeSelf);

        // Five more seconds end the boost, bring back -5 and hide both objects.
        Run(5);
        Assert.Equal(-5, scene.GameManager.ScrollSpeed);
        Assert.False(scene.PowerupManager.ShieldOn);
        Assert.False(scene.PowerupManager.Shield.activeSelf);
        Assert.False(scene.PowerupManager.Fire.activeSelf);

        // A boost cut short by game over is undone too
        Touch("Chili");
        Touch("Eagle");
        // Two frames after the eagle ends the run, the boost it cut short must already be undone.
        Run(2 * FrameTime);
        Assert.Equal(-5, scene.GameManager.ScrollSpeed);
        Assert.False(scene.PowerupManager.Shield.activeSelf);
    }

    [Fact]
    public void BeakolaSlowsOnlyABoostAndTheUndoNeverEndsAboveNormal()
    {
        Run(FrameTime);
        Touch("Beakola");
        // Beakola alone leaves the normal -5 unchanged.
        Assert.Equal(-5, scene.GameManager.ScrollSpeed);

        Touch("Chili");
        Touch("Beakola");
        // During the boost Beakola slows -13 to -11.
        Assert.Equal(-11, scene.GameManager.ScrollSpeed);
        Run(5.1f);
        // Taking the boost's 8 back from -11 would give -3; the undo must stop at the normal -5.
        Assert.Equal(-5, scene.GameManager.ScrollSpeed);
    }

    [Fact]
    public void RadbeakRaisesTheMultiplierForFiveSeconds()
    {
        Run(FrameTime);
        Assert.False(scene.RadbeakLabel.gameObject.activeSelf);
        Touch("Radbeak");
        // The multiplier rises at once, while its label only shows after two frames.
        Assert.Equal(2, scene.GameManager.scoremultiplier);
        Run(2 * FrameTime);
        Assert.True(scene.RadbeakLabel.gameObject.activeSelf);
        Assert.Equal("Score Multiplier: 2", scene.RadbeakLabel.text);

        // Five seconds end the multiplier and hide the label.
        Run(5);
        Assert.Equal(1, scene.GameManager.scoremultiplier);
        Assert.False(scene.RadbeakLabel.gameObject.activeSelf);

        // A multiplier cut short by game over is undone too
        Touch("Radbeak");
        Touch("Eagle");
        Run(2 * FrameTime);
        Assert.Equal(1, scene.GameManager.scoremultiplier);
        Assert.False(scene.RadbeakLabel.gameObject.activeSelf);
    }

    [Fact]
    public void OverlappingMultipliersStackAndUnwindOneAtATime()
    {
        Run(FrameTime);
        Touch("Radbeak");
        Run(2);
        Touch("Radbeak");
        // Two Radbeaks two seconds apart give a multiplier of 3.
        Assert.Equal(3, scene.GameManager.scoremultiplier);
        // At about 5.1 seconds only the first Radbeak has lasted five seconds, so the multiplier
        // drops to 2 and money scores double.
        Run(3.1f);
        Assert.Equal(2, scene.GameManager.scoremultiplier);
        Touch("Money");
        Assert.Equal(2 * scene.Player.MoneyScore, scene.Player.Score);
        // At about 7.1 seconds the second, started at 2, has ended as well, leaving 1.
        Run(2);
        Assert.Equal(1, scene.GameManager.scoremultiplier);
    }

    [Fact]
    public void ShieldShowsAndHidesItsObject()
    {
        Run(FrameTime);
        scene.Shield.Shield_On();
        Assert.True(scene.Shield.ShieldObj.activeSelf);
        scene.Shield.Shield_Off();
        Assert.False(scene.Shield.ShieldObj.activeSelf);
    }

    [Fact]
    public void BonusLabelFloatsFromThePlayerThenFadesInAndOut()
    {
        Run(FrameTime);
        // The player is moved first, so the label's start can be checked against (-3, 2).
        scene.Player.transform.position = new Vector3(-3, 2, 0);
        Touch("Radbeak");
        Touch("MapPiece");
        Text label = scene.BonusLabels.Find(bonus => bonus.name == "MapScoreText");
        // The map piece's 50 doubled by Radbeak reads 100.
        Assert.Equal("100", label.text);
        Assert.Equal(-3, label.transform.position.x);
        // The label starts at the player's x and just above its y.
        Assert.InRange(label.transform.position.y, 2, 2.2f);

        // After 0.2 seconds the label has risen more than a unit and is nearly opaque; by 0.35 it
        // is fading and by 0.55 it is gone.
        Run(0.2f);
        Assert.InRange(label.color.a, 0.8f, 1);
        Assert.True(label.transform.position.y > 3);
        Run(0.15f);
        Assert.InRange(label.color.a, 0.2f, 0.8f);
        Run(0.2f);
        Assert.True(label.color.a <= 0);
    }

    [Fact]
    public void BonusLabelsAreWhiteByDayBlackByNightAndHiddenAtGameOver()
    {
        Run(FrameTime);
        scene.DayBackground.SetActive(true);
        scene.NightBackground.SetActive(false);
        Touch("Money");
        Run(FrameTime);
        Text label = scene.BonusLabels.Find(bonus => bonus.name == "CoinScoreText");
        // Comparing with the label's own alpha checks only that its RGB is white by day.
        Assert.Equal(new Color(1, 1, 1, label.color.a), label.color);

        scene.DayBackground.SetActive(false);
        scene.NightBackground.SetActive(true);
        Run(FrameTime);
        // By night the same label turns black while still visible.
        Assert.Equal(new Color(0, 0, 0, label.color.a), label.color);
        Assert.True(label.color.a > 0);

        Touch("Eagle");
        Run(0.1f);
        // 0.1 seconds after game over every label is fully transparent.
        Assert.All(scene.BonusLabels, bonus => Assert.Equal(0, bonus.color.a));
    }
}
