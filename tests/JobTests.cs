/*
 * Drives the program through Build and Step and checks substrings of the printed status lines,
 * with some direct Engine.Frame calls of chosen length. Each test starts from a freshly built game
 * scene with the clock, time scale and pause flag reset.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    public JobTests()
    {
        // These values are static, so without this reset one test's time or pause state would
        // carry into the next.
        Program.Build("Game");
        (Time.time, Time.timeScale, PauseManager.IsPaused) = (0, 1, false);
    }

    /// <summary>
    /// Each line is one frame; only the last line's status is returned, and no lines at all return
    /// an empty string.
    /// </summary>
    static string Run(params string[] lines) => lines.Aggregate("", (_, line) => Program.Step(line));

    [Theory]
    [InlineData("Game", "ship=0,1,-18 ", "w", "w", "a d", "d", "d")]
    [InlineData("Game", "np=2 bullets=1 ", "space", "", "space", "", "", "", "space")]
    [InlineData("Game", "bullets=0 ", "pausegame space")]
    [InlineData("Game", "np=3 bullets=1 asteroids=0 paused=True", "space", "", "escape", "", "", "", "")]
    [InlineData("Game", "paused=False", "escape", "", "escape")]
    [InlineData("Game", "arrow=90 sky=2 ", "", "")]
    [InlineData("Game", "score=2 ", "scoreupdate", "scoreupdate")]
    [InlineData("Game", "=Error: Please make a selection", "onbuttonclick")]
    [InlineData("Trailer", "=Main Menu", "escape")]
    [InlineData("Trailer", "=Main Menu", "return")]
    [InlineData("Trailer", "=Main Menu", "", "", "", "", "", "", "", "", "", "", "")]
    public void Plays(string scene, string expected, params string[] lines)
    {
        // Builds again because a case may ask for the trailer; LoadScene clears the constructor's
        // game.
        Program.Build(scene);
        Assert.Contains(expected, Run(lines));
    }

    [Fact]
    public void BulletsHitShipsAndAsteroidsButNotLayer8()
    {
        var (rock, wall) = (new AsteroidLife { life = 1 }, new ShipNPController());
        var x = 4;
        foreach (var target in new[] { new GameObject("rock", new Collider2D(), rock) { tag = "Asteroid" }, new GameObject("bare", new Collider2D()) { tag = "Asteroid" },
            new GameObject("wall", new Collider2D(), wall) { layer = 8 }, new GameObject("air", new Collider2D()), Program.ship.gameObject })
        {
            // x is raised before use, so targets stand at x 6, 8, 10, 12 and 14, each 1.2 above
            // its bullet; two radius-0.5 circles touch only when under 1 apart.
            target.transform.position = new Vector3(x += 2, 1.2f, 0);
            Object.Instantiate(Program.ship.GetComponent<FireBullet>().shot, new Vector3(x, 0, 0), default);
        }
        Assert.Contains("life=2 np=3 bullets=1 ", Run(""));
        Assert.Equal((false, 3), ((bool)rock, wall.life));
        Engine.Frame(2);
        Assert.Contains("bullets=0 ", Run(""));
    }

    [Fact]
    public void AsteroidWavesDriftLeft()
    {
        Engine.Frame(0.5f);
        Assert.Contains("asteroids=0 ", Run(""));
        Engine.Frame(1);
        var rock = Object.FindObjectsOfType<MoveObj>()[0].transform;
        Engine.Frame(0.25f);
        Assert.Equal((47.5f, 22.5f), (rock.position.x, rock.rotation.angle));
        Engine.Frame(10);
        Run("");
        // Object's bool test turns false once Engine.Remove has marked the object gone.
        Assert.False(rock);
    }

    [Fact]
    public void ArrowHidesScoresCountAndDropdownShowsValues()
    {
        var (s3, s4) = (new ScoreS3 { scoreText = new Text() }, new ScoreS4 { scoreText = new Text() });
        new GameObject("scores", s3, s4);
        Program.np.transform.position = new Vector3(3, 0, 0);
        // Index 1 is the dropdown with a placeholder, because components are found in the order
        // they were passed; its value changes from -1 to 1.
        Object.FindObjectsOfType<TMP_Dropdown>()[1].value = 1;
        Assert.EndsWith("arrow=hidden sky=1 score=1 dropdown=Selected values: 0 - 1", Run("scoreupdate onbuttonclick"));
        Assert.Equal(("1", "1"), (s3.scoreText.text, s4.scoreText.text));
    }
}
