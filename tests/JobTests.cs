/*
 * Drives the scenes through Game's text commands and checks the status line it returns, along with
 * component state. Play reloads scene 0 and clicks playButton before a test's own commands, so
 * each test rebuilds its objects instead of reusing the previous test's.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.Object;

public class JobTests
{
    /// <summary>
    /// Aggregate discards each earlier result, so only the status after the last command is
    /// returned.
    /// </summary>
    static string Run(params string[] commands) => commands.Aggregate("", (_, command) => Game.Run(command));

    static string Play(params string[] commands)
    {
        Game.Load(0);
        // The click's own step builds any scene it requests, and the extra wait runs that scene's
        // first step, where its behaviours get Start.
        return Run(commands.Prepend("wait 1").Prepend("click playButton").ToArray());
    }

    [Fact]
    public void RunAndFace()
    {
        Assert.Contains("(1.08, 0.50) grounded", Play("right 10"));
        var player = FindObjectOfType<playerContoller>();
        Assert.Equal(6f, player.GetComponent<Animator>().parameters["speed"]);
        Run("left 1");
        Assert.Equal(-1, player.transform.localScale.x);
    }

    [Fact]
    public void JumpOnlyFromTheGround()
    {
        Assert.Contains("(7.80, 1.48) in the air", Play("right 65", "jump", "wait 10"));
        Assert.Contains("(7.80, 0.50) grounded", Run("jump", "wait 50"));
    }

    [Fact]
    public void CoinsAddTheirGoldOnce() => Assert.EndsWith("Score : 35", Play("right 50", "left 50"));

    [Fact]
    public void CheckpointTurnsWhite()
    {
        Play("right 65");
        var flag = FindObjectOfType<checkPoint>();
        Assert.True(flag.checkpointReached && flag.GetComponent<SpriteRenderer>().sprite == flag.whiteFlag);
    }

    [Fact]
    public void DeathHidesThePlayerForTheRespawnDelay()
    {
        Assert.Contains("(10.08, 0.50) hidden", Play("right 85", "wait 49"));
        // 8.00 is the x of the flag box, which the player passes on the way to the spikes at x 11.
        Assert.Contains("(8.00, 0.50) grounded", Run("wait 1"));
    }

    [Fact]
    public void BombGoesOffThenRespawnsThePlayer()
    {
        Play("left 27");
        var animator = FindObjectOfType<bomb>().animator;
        Assert.True(animator.GetBool("Bombing"));
        Assert.Contains("grounded", Run("wait 21"));
        Assert.False(animator.GetBool("Bombing"));
        Assert.Contains("(1.08, 0.50) grounded", Run("wait 54", "right 10"));
    }

    [Fact]
    public void ExitsLoadTheNextLevelThenTheMenu()
    {
        Assert.StartsWith("Level2", Play("right 71", "jump", "right 70"));
        // Load(2) goes straight to Level2, whose exit is tagged NextLevel2, and reaching that exit
        // ends on the menu scene.
        Game.Load(2);
        Assert.StartsWith("Menu", Run("wait 1", "right 71", "jump", "right 70"));
    }

    [Fact]
    public void CameraAndLightFollowThePlayer()
    {
        Assert.Contains("camera (2.44, 0.50)", Play("right 30"));
        Vector3 camera = FindObjectOfType<camera>().transform.position, light = FindObjectOfType<playerLight>().transform.position;
        Assert.True(camera.z < -9.9f && light.x > 2 && light.z == 0);
    }

    [Fact]
    public void MenuButtons()
    {
        // With a time scale of 0, Host.Step computes dt as 0 and skips Physics, so the nine right
        // steps leave x at 1.08.
        Assert.Contains("time 0 | MenuScreen | (1.08, 0.50)", Play("right 10", "click pauseButton", "right 9"));
        Assert.Contains("time 1 | InGameScreen | (2.16, 0.50)", Run("click resumeButton", "right 9"));
        Assert.EndsWith("Score : 0", Run("right 25", "click restartButton", "wait 1"));
        Assert.StartsWith("Menu", Run("click menuButton"));
        Run("click quit");
        Assert.True(Host.quit);
    }
}
