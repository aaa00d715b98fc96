/*
 * Checks the game's scripts through Host commands: each test builds a new Host in scene 0, usually
 * enters play with a click, and asserts on the Run summary or on object positions. The expected
 * positions follow from frame counts, with the walls starting at x 2 and 4 and the background at
 * 0.
 */
using UnityEngine;
using Xunit;

// One class, so that the tests run one at a time: the engine's input and scene request are static.
public class GameTests
{
    /// <summary>
    /// A left click in scene 0 leads to scene 1 once that frame ends, so the returned host is
    /// already in play.
    /// </summary>
    static Host Play()
    {
        var host = new Host();
        host.Run("click");
        return host;
    }

    static float X(GameObject o) => o.transform.position.x;

    [Fact]
    public void ClickOrStartGameLoadsPlay()
    {
        Assert.StartsWith("scene 1 | Score: 0", new Host().Run("click"));
        var host = new Host();
        host.controller.GetComponent<GameControler>().StartGame();
        host.Run("frames 1");
        Assert.Equal(1, host.scene);
    }

    [Fact]
    public void ClickFlaps()
    {
        var host = Play();
        Assert.Contains("flaps 1 | force 1000 |", host.Run("click"));
        Assert.Contains("flaps 2 | force 2000 |", host.Run("click"));
    }

    [Fact]
    public void TriggerScores()
    {
        var host = Play();
        Assert.Contains("| Score: 1 |", host.Run("pass"));
        Assert.Contains("| Score: 2 |", host.Run("pass"));
        Assert.Equal(2, host.controller.GetComponent<AudioSource>().plays);
    }

    [Fact]
    public void CollisionEndsAndClickRestarts()
    {
        var host = Play();
        Assert.Equal("scene 2", host.Run("hit"));
        Assert.Equal("scene 0", host.Run("click"));
    }

    [Fact]
    public void WallsMoveLeftAndResetAtTheEdge()
    {
        var host = Play();
        host.Run("frames 100");
        // 100 frames move the first wall from 2 to 1, that is 0.01 per frame.
        Assert.Equal(1f, X(host.walls[0]), 2);
        host.Run("edge");
        // After edge and its frame, the left wall stands at 3.99 and the other at 4 − 101 × 0.01 =
        // 2.99.
        Assert.Equal(3.99f, X(host.walls[0]), 2);
        Assert.InRange(host.walls[0].transform.position.y, -5, -2);
        Assert.Equal(2.99f, X(host.walls[1]), 2);
    }

    [Fact]
    public void BackgroundMovesLeftAndSnapsBack()
    {
        var host = Play();
        host.Run("frames 760");
        // 760 frames at 0.01 bring the background to −7.6; after 10 more it must be back near
        // zero, so only a range is checked.
        Assert.Equal(-7.6f, X(host.background), 2);
        host.Run("frames 10");
        Assert.InRange(X(host.background), -0.055f, -0.035f);
    }

    [Fact]
    public void RightClickAndOtherTriggersDoNothing()
    {
        var host = new Host();
        Assert.Equal("scene 0", host.Run("click 1"));
        host.Run("click");
        Assert.Contains("flaps 0 | force 0 |", host.Run("click 1"));
        host.Run("pass");
        // Two frames have run in play (click 1 and pass), so the first wall is at 2 − 2 × 0.01 =
        // 1.98.
        Assert.Equal(1.98f, X(host.walls[0]), 2);
    }
}
