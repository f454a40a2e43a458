using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Program;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    public GameTests()
    {
        Engine.sceneLoaded = Build;
        SceneManager.LoadScene("Game");
    }

    [Fact]
    public void HoldAndReleaseKicksABall()
    {
        Frames(40 / 60f, KeyCode.Mouse0);
        Assert.Equal(120, slider.value);
        Frames(1 / 60f);
        Assert.Equal((kicker.transform.forward * 12).ToString(), Ball().GetComponent<Rigidbody>().velocity.ToString());
        Assert.Equal(0, slider.value + kicker.GetComponent<FootballScript>().percentVelocity);
        Assert.False(kicker.activeSelf);
    }
}
