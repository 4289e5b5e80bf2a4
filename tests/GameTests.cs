/*
 * xUnit tests that play the game through Program.Command, as the host's input would, one second of
 * play per command, and check its replies or live components. Each test's constructor runs
 * Program.Load, which replaces the previous scene with a fresh game scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    public GameTests() => Program.Load();

    static T Find<T>() => Object.FindObjectOfType<T>();

    /// <summary>
    /// Runs the command once per second and returns only the last reply, so Play(4, "-") is 200
    /// frames with the button released.
    /// </summary>
    static string Play(int seconds, string command = "1080 960")
    {
        for (int i = 1; i < seconds; i++) Program.Command(command);
        return Program.Command(command);
    }

    [Fact]
    public void HeldBalloonFollowsThePointerInsideTheEdgesAndLetGoRidesWithTheCamera()
    {
        // The default command holds the button at screen (1080, 960), the right edge at mid
        // height.
        Assert.Contains("Player (2.49, 1.00)", Play(1));
        Play(1, "-");
        Assert.Contains("Player (1.09, 0.50)", Play(1, "810 480"));
        Assert.Contains("Player (1.09, 1.50)", Play(1, "-"));
    }

    [Fact]
    public void TouchingAnObstacleShowsTheRoundedScoresOnGameOverWhoseButtonsQuitOrPlayAgain()
    {
        PlayerPrefs.SetFloat("BestScore", 100.4f);
        PlayerPrefs.SetFloat("Scorex", 99);
        // The gameover scene has no colliders, so the reply is the scene name and its two Texts.
        Assert.Equal("gameover | BEST SCORE : 100 | SCORE : 39", Play(4, "-"));
        Play(1, "quit");
        Assert.False(Application.isPlaying);
        Application.isPlaying = true;
        Assert.StartsWith("game | 10 | 100 |", Play(1, "click game"));
    }

    [Fact]
    public void TouchingALevelEndSpawnsOneSectionAbove()
    {
        Play(10);
        // Only LevelEnds have radius 3: 11 in the first section, 23 in the one above.
        Assert.Equal(new[] { 11f, 23f }, Engine.All<Collider2D>().Where(c => c.radius == 3).Select(c => c.transform.position.y));
    }

    [Fact]
    public void ObstaclesOnceSeenFallAfterTheirWaitOrArePushed()
    {
        Play(2);
        Rigidbody2D dusen = Find<Objeler>().GetComponent<Rigidbody2D>(), itilen = Find<ObjelerPlusSag>().GetComponent<Rigidbody2D>();
        string Gravity() => $"{dusen.gravityScale} {itilen.gravityScale} {itilen.velocity.x:F2}";
        Assert.Equal("0 0 -0.92", Gravity());
        Play(1);
        Assert.Equal("0.5 0 -2.92", Gravity());
        Play(1);
        Assert.Equal("0.5 0.3 -4.92", Gravity());
    }

    [Fact]
    public void ShooterFiresStarsThatMoveSteadilyThenSpeedUpAndVanish()
    {
        Play(1);
        GameObject yildiz = Find<Yildiz>().gameObject;
        Play(1);
        Assert.Equal("(-1.80, 7.52) 2", $"{yildiz.transform.position} {Engine.All<Yildiz>().Count()}");
        Play(1);
        Assert.Equal("(-1.80, 6.54)", $"{yildiz.transform.position}");
        Play(5);
        Assert.Contains(yildiz, Engine.scene);
        Play(1);
        Assert.DoesNotContain(yildiz, Engine.scene);
    }

    [Fact]
    public void ScoreGrowsAndTheBestIsSavedOncePassed()
    {
        PlayerPrefs.SetFloat("BestScore", 15);
        Assert.StartsWith("game | 10 | 15 |", Play(1, "-"));
        // At 10 points a second the score passes the saved best of 15 in the second second.
        Assert.StartsWith("game | 20 | 20 |", Play(1, "-"));
    }
}
