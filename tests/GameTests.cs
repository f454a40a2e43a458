/*
 * Exercises the game through Program's helpers. xUnit builds a new instance per test, and its
 * constructor hooks Build into scene loading and loads Game, so the static fields point at fresh
 * objects. Tests advance 60 Hz frames with Frames, feed trigger entries with Hit and find the live
 * ball with Ball. Waits are chosen to land a few frames either side of each timing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Program;

public class GameTests
{
    public GameTests()
    {
        Engine.sceneLoaded = Build;
        SceneManager.LoadScene("Game");
    }

    /// <summary>
    /// 40 held frames then one release frame, the same press the hold test checks.
    /// </summary>
    static void Kick()
    {
        Frames(40 / 60f, KeyCode.Mouse0);
        Frames(1 / 60f);
    }

    [Fact]
    public void LoadingOpensTheGameAfterFourSeconds()
    {
        SceneManager.LoadScene("Loading");
        // 3.9 s is 234 frames, still Loading; 0.2 s more reaches 4.1 s, past four seconds.
        Frames(3.9f);
        Assert.Equal("Loading", Engine.sceneName);
        Frames(0.2f);
        Assert.Equal("Game", Engine.sceneName);
    }

    [Fact]
    public void HoldAndReleaseKicksABall()
    {
        Frames(40 / 60f, KeyCode.Mouse0);
        Assert.Equal(120, slider.value);
        Frames(1 / 60f);
        // String forms compare the vectors to two decimals rather than as exact floats.
        Assert.Equal((kicker.transform.forward * 12).ToString(), Ball().GetComponent<Rigidbody>().velocity.ToString());
        Assert.Equal(0, slider.value + kicker.GetComponent<FootballScript>().percentVelocity);
        Assert.False(kicker.activeSelf);
    }

    [Fact]
    public void WhatTheBallHitsDecidesWhatHappens()
    {
        Kick();
        Hit("ResetterMiss");
        Assert.True(videoPlayer.isPlaying && videoPlayer.clip.name == "mad" && kicker.activeSelf && Ball() == null);
        Kick();
        Hit("FieldGoal");
        Assert.True(points.points == 2 && videoPlayer.clip.name == "happy");
        Hit("Resetter");
        Assert.True(kicker.activeSelf && Ball() == null);
    }

    [Fact]
    public void ScoreTextFollowsThePoints()
    {
        points.points = 6;
        Frames(1 / 60f);
        Assert.Equal("6", scoreText.text);
    }

    [Fact]
    public void StaticHidesAfterAQuarterSecondEachTime()
    {
        for (int flash = 0; flash < 2; flash++)
        {
            Kick();
            Hit("Static");
            // 12 frames after the hit the static is still shown, and 18 frames after it is hidden;
            // the loop checks this again after a reset.
            Frames(0.2f);
            Assert.True(staticObject.activeSelf);
            Frames(0.1f);
            Assert.False(staticObject.activeSelf);
            Hit("Resetter");
        }
    }

    [Theory]
    [InlineData(10, true)]
    [InlineData(8, false)]
    public void RoundEndsAfter35Seconds(int score, bool highScore)
    {
        points.points = score;
        // One second leaves the clock at 34. At 34.9 s into the round it is still running, and at
        // 35.1 s it has ended.
        Frames(1);
        Assert.Equal("34", clockText.text);
        Frames(33.9f);
        Assert.True(kicker.activeSelf && !donePanel.activeSelf);
        Frames(0.2f);
        Assert.True(!kicker.activeSelf && donePanel.activeSelf);
        Assert.Equal(highScore, highScoreText.activeSelf && videoPlayer.isPlaying && videoPlayer.clip.name == "end");
    }

    [Fact]
    public void QuitPanelPausesCancelsAndLoads()
    {
        Frames(1, KeyCode.Escape);
        Assert.True(!kicker.activeSelf && !menu.timer.activeSelf && quitPanel.activeSelf);
        // Ten paused seconds must not reach the clock: one second after cancelling, it still reads
        // 34.
        Frames(10);
        menu.CancelQuit();
        Assert.True(kicker.activeSelf && menu.timer.activeSelf && !quitPanel.activeSelf);
        Frames(1);
        Assert.Equal("34", clockText.text);
        Kick();
        Frames(1 / 60f, KeyCode.Escape);
        menu.CancelQuit();
        Assert.False(kicker.activeSelf);
        menu.LoadScene("Menu");
        Assert.Equal("Menu", Engine.sceneName);
    }
}
