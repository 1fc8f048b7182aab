/*
 * Tests that drive a scene through the SceneTest helpers, advancing simulated time with Run and
 * then checking counts of active objects by tag, positions, which background is visible and the
 * loading label's alpha. Spawn tests call StartSpawn after one frame has run; the other tests only
 * let time pass, or touch an object by tag first.
 */
using UnityEngine;
using Xunit;

public class WorldTests : SceneTest
{
    [Fact]
    public void PlayStartsEachSpawnLoopOnItsSchedule()
    {
        Run(FrameTime);
        scene.HazardPooling.StartSpawn();
        Assert.Equal(1, Active("Hawk"));
        Assert.Equal(1, Active("Beakola"));
        Assert.Equal(0, Active("Radbeak"));
        // The first Hawk is placed at x 11 as soon as spawning starts.
        Assert.Equal(11, GameObject.FindGameObjectsWithTag("Hawk")[0].transform.position.x);

        Run(0.5f);
        Assert.Equal(1, Active("Radbeak"));
        Assert.Equal(0, Active("Money"));
        Run(0.5f);
        Assert.Equal(1, Active("Money"));

        // Elapsed time reaches 19.9 s, then 20.1 s at the next check, so Eagle first shows up
        // around 20 s; BlueJay follows the same way around 40 s.
        Run(18.9f);
        Assert.Equal(0, Active("Eagle"));
        Run(0.2f);
        Assert.Equal(1, Active("Eagle"));
        Run(19.8f);
        Assert.Equal(0, Active("BlueJay"));
        Run(0.2f);
        Assert.Equal(1, Active("BlueJay"));
    }

    [Fact]
    public void FullPoolsSpawnNothingAndTheLoopsStopAtGameOver()
    {
        Run(FrameTime);
        scene.HazardPooling.StartSpawn();
        // After 60 s the counts top out at 1 Flag, 6 Money and 5 Hawks.
        Run(60);
        Assert.Equal(1, Active("Flag"));
        Assert.Equal(6, Active("Money"));
        Assert.Equal(5, Active("Hawk"));

        GameObject hawk = GameObject.FindGameObjectsWithTag("Hawk")[0];
        // The trigger message is sent straight to the player with a Hawk's collider, which ends
        // the game.
        scene.Player.gameObject.SendMessage("OnTriggerEnter2D", hawk.GetComponent<Collider2D>());
        Assert.True(scene.GameManager.GameOver);
        // Every spawned object is deactivated so that any object seen in the next 30 s must be a
        // new spawn.
        foreach (GameObject prefab in scene.Prefabs)
        {
            foreach (GameObject spawned in GameObject.FindGameObjectsWithTag(prefab.tag))
            {
                spawned.SetActive(false);
            }
        }
        Run(30);
        Assert.All(scene.Prefabs, prefab => Assert.Equal(0, Active(prefab.tag)));
    }

    [Fact]
    public void BoostedSpeedSpawnsMoneyEveryHalfSecond()
    {
        Run(FrameTime);
        Touch("Chili");
        scene.HazardPooling.StartSpawn();
        Run(3.1f);
        // Touching Chili first gives 5 Money within 3.1 s.
        Assert.Equal(5, Active("Money"));
    }

    [Fact]
    public void SceneryScrollsByItsDepthAndStopsAtGameOver()
    {
        Run(FrameTime);
        float groundStart = scene.GroundTiles[0].transform.position.x;
        float cloudStart = scene.Cloud.transform.position.x;
        Run(1);
        // Ground moves 5 units per second and the cloud 1.25, a quarter of that, each checked to 3
        // decimal places.
        Assert.Equal(groundStart - 5, scene.GroundTiles[0].transform.position.x, 3);
        Assert.Equal(cloudStart - 1.25f, scene.Cloud.transform.position.x, 3);

        // Touching Eagle ends the game, so the ground stays where it was.
        Touch("Eagle");
        Run(1);
        Assert.Equal(groundStart - 5, scene.GroundTiles[0].transform.position.x, 3);
    }

    [Fact]
    public void TileJumpsAheadAfterScrollingOneWidth()
    {
        Run(4.05f);
        // At 5 units per second, 4.05 s puts the tile just inside -20.48; a few frames later it
        // has moved to +20.48.
        Assert.InRange(scene.GroundTiles[0].transform.position.x, -20.48f, -20);
        Run(3 * FrameTime);
        Assert.Equal(20.48f, scene.GroundTiles[0].transform.position.x, 3);
    }

    [Fact]
    public void SmallObjectPastTheLeftEdgeComesBackPastTheRightEdge()
    {
        Run(FrameTime);
        // The view's half-width is taken as aspect times 5.
        float cameraExtent = Camera.main.aspect * 5;
        scene.Cloud.transform.position = new Vector3(-cameraExtent - 1.15f, 3, 4);
        Run(FrameTime);
        Assert.True(scene.Cloud.transform.position.x < 0);
        Run(3 * FrameTime);
        float offset = scene.Cloud.transform.position.x - cameraExtent;
        // After wrapping, the cloud sits 2 or 3 units past the right edge, within 0.05.
        Assert.True(System.Math.Abs(offset - 2) < 0.05f || System.Math.Abs(offset - 3) < 0.05f, "offset " + offset);
    }

    [Fact]
    public void OneRandomBackgroundIsShown()
    {
        Run(FrameTime);
        Assert.NotEqual(scene.DayBackground.activeSelf, scene.NightBackground.activeSelf);
    }

    [Fact]
    public void LoadingLabelPulses()
    {
        // Alpha goes from 1 at 0.75 s to 0 at 1.5 s and back to 1 at 2.25 s.
        Run(0.75f);
        Assert.InRange(scene.LoadingLabel.color.a, 0.95f, 1.05f);
        Run(0.75f);
        Assert.InRange(scene.LoadingLabel.color.a, -0.05f, 0.05f);
        Run(0.75f);
        Assert.InRange(scene.LoadingLabel.color.a, 0.95f, 1.05f);
    }

    [Fact]
    public void TestSpriteLogsItsScaledWidthEachFrame()
    {
        string log = Log(() => Run(2 * FrameTime));
        // Splitting on the message and subtracting one counts how often it was logged, once for
        // each of the two frames.
        Assert.Equal(2, log.Split("TestSprite (UnityEngine.GameObject) scaled sprite x: 6").Length - 1);
    }
}
