/*
 * xUnit tests that drive the game through Program.Run, the same path as the host's standard-input
 * commands, and then inspect the static scene list, GUI.drawn and PlayerPrefs. Each test resets
 * that state itself: Menu wipes the saved prefs and loads the menu scene, and StartGame types a
 * name, confirms it, clicks START and runs one more frame so level 1 has started and drawn.
 * ClearBricks hits bricks until none are left and then runs one frame of the next level.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// the engine's state is static: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Each line is one Run call, so most lines run one frame; "show" and unknown commands run
    /// none.
    /// </summary>
    private static void Play(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Run(line);
        }
    }

    /// <summary>
    /// Key input lasts one frame, so holding a key for n frames means n commands.
    /// </summary>
    private static string[] Repeat(string line, int times)
    {
        return Enumerable.Repeat(line, times).ToArray();
    }

    private static int Count(string tag)
    {
        return GameObject.scene.Count(o => o.tag == tag);
    }

    private static GameObject Find(string tag)
    {
        return GameObject.FindGameObjectWithTag(tag);
    }

    private static void Menu()
    {
        // Writes an empty prefs file, so scores saved by earlier tests cannot show; Register must
        // precede LoadLevel, which calls the registered builder.
        PlayerPrefs.DeleteAll();
        Program.Register();
        Application.LoadLevel(0);
    }

    // from the menu to level 1's first frame; returns what was printed
    private static string StartGame(string name)
    {
        // Console output is captured so Level1 can look for the greeting, then restored.
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        Menu();
        // START's frame ends by loading level 1, so the empty line runs that level's first frame,
        // where its scripts start and draw.
        Play("type " + name, "enter", "click START", "");
        Console.SetOut(console);
        return printed.ToString();
    }

    // hits every brick of the level; the next level loads after the last one
    private static void ClearBricks()
    {
        while (Count("OrangeBrick") + Count("BlueBrick") > 0)
        {
            Program.Run(Count("OrangeBrick") > 0 ? "hit OrangeBrick" : "hit BlueBrick");
        }
        Play("");
    }

    private static string Scores()
    {
        // Slots 0 to 4 are keyed "0score", "0MyName" and so on; a missing key gives 0 and "", so
        // an empty slot reads "0 ".
        return string.Join(", ", Enumerable.Range(0, 5).Select(i => PlayerPrefs.GetInt(i + "score") + " " + PlayerPrefs.GetString(i + "MyName")));
    }

    [Fact]
    public void SaveScoreKeepsTheFiveBestAndATieGoesBelow()
    {
        PlayerPrefs.DeleteAll();
        PaddleController paddle = new GameObject("Player").AddComponent<PaddleController>();
        paddle.SaveScore(10, "A");
        paddle.SaveScore(30, "B");
        paddle.SaveScore(20, "C");
        Assert.Equal("30 B, 20 C, 10 A, 0 , 0 ", Scores());
        paddle.SaveScore(20, "D");
        // The tie with C places D below C, shifting 10 A down and the empty fifth slot out.
        Assert.Equal("30 B, 20 C, 20 D, 10 A, 0 ", Scores());
    }

    [Fact]
    public void MenuTakesTheNameListsTheBestAndStarts()
    {
        Menu();
        PlayerPrefs.SetInt("0score", 30);
        PlayerPrefs.SetString("0MyName", "Bo");
        Play("type Abcdefghijklmnopq");
        // The text field keeps 15 characters: the 17 typed become "Abcdefghijklmno".
        Assert.Contains("<Abcdefghijklmno>", GUI.drawn);
        Play("enter", "");
        Assert.Equal(new[] { "Welcome To Brick Breaker Abcdefghijklmno", "[START]", "Bo: 30", ": 0", ": 0", ": 0", ": 0" }, GUI.drawn);
        Play("click START", "");
        Assert.Equal("L1", GUI.drawn.Last());
    }

    [Fact]
    public void Level1()
    {
        Assert.Contains("Hello", StartGame("Ann"));
        Assert.Equal(15, Count("OrangeBrick"));
        Assert.Equal(15, Count("BlueBrick"));
        Assert.Equal(new[] { "Name: Ann", "Lives: 4", "Score: 0", "L1" }, GUI.drawn);
        Play(Repeat("left", 12));
        Assert.Equal(-9, Find("Player").transform.position.x);
        Play(Repeat("right", 20));
        Assert.Equal(9, Find("Player").transform.position.x);
        ClearBricks();
        Assert.Equal(new[] { "Name: Ann", "Lives: 2", "Score: 45", "L2" }, GUI.drawn);
    }

    [Fact]
    public void Level2()
    {
        StartGame("Ann");
        ClearBricks();
        Assert.Equal(51, Count("OrangeBrick"));
        Assert.Equal(51, Count("BlueBrick"));
        ClearBricks();
        Assert.Equal(new[] { "Name: Ann", "Lives: 1", "Score: 198", "L3" }, GUI.drawn);
    }

    [Fact]
    public void Level3SavesTheWinningScore()
    {
        StartGame("Cy");
        ClearBricks();
        ClearBricks();
        Assert.Equal(84, Count("OrangeBrick"));
        Assert.Equal(84, Count("BlueBrick"));
        foreach (string tag in new[] { "OrangeBrick", "BlueBrick" })
        {
            Assert.Equal(8, GameObject.scene.Where(o => o.tag == tag && o.transform.position.y == -1).Select(o => o.transform.position.x).Distinct().Count());
        }
        ClearBricks();
        Assert.Contains("Cy: 450", GUI.drawn);
    }

    [Fact]
    public void BallRidesChargesLaunchesAndColours()
    {
        StartGame("Ann");
        GameObject ball = Find("Ball");
        Rigidbody body = (Rigidbody)ball.GetComponent(typeof(Rigidbody));
        Play(Repeat("right", 15));
        Assert.Equal(12, ball.transform.position.x);
        Assert.Equal("ball low", ball.renderer.material.name);
        Play("space", "space", "space", "");
        // (2 + 3 × 0.02) × 600 = 1236, compared to two decimal places.
        Assert.Equal((2 + 3 * Time.deltaTime) * 600, body.force.y, 2);
        Play("left");
        Assert.Equal(12, ball.transform.position.x);
        // released in a frame without a physics step: the next step launches
        Play("space");
        Application.RunFrame(false);
        Play("");
        // The stub's Rigidbody sums forces, so 2448 is 1236 from the first launch plus the second.
        Assert.Equal((4 + 4 * Time.deltaTime) * 600, body.force.y, 2);
        Play("hit Player");
        Assert.Equal("paddle 3", Find("Player").renderer.material.name);
        Play("hit Player");
        Assert.Equal("paddle 2", Find("Player").renderer.material.name);
        Play("hit OrangeBrick");
        Assert.Equal("ball high", ball.renderer.material.name);
    }

    [Fact]
    public void BricksAndPickupsScore()
    {
        StartGame("Ann");
        Play("hit OrangeBrick");
        Assert.Equal(14, Count("OrangeBrick"));
        // An orange brick adds 1 and a blue one 2, so the score goes 1, 3, then 4 after the
        // pickup.
        Assert.Equal("Score: 1", GUI.drawn[2]);
        Play("hit BlueBrick");
        Assert.Equal(14, Count("BlueBrick"));
        Assert.Equal("Score: 3", GUI.drawn[2]);
        Vector3 pickup = Find("ExtraScore").transform.position;
        Assert.InRange(pickup.x, -14, 11);
        Assert.InRange(pickup.y, -5, 7);
        Assert.Equal(5, pickup.z);
        Play("hit ExtraScore");
        Assert.Equal(0, Count("ExtraScore"));
        Assert.Equal("Score: 4", GUI.drawn[2]);
        Play("hit BlueBrick", "out ExtraScore", "hit Wall");
        Assert.Equal(0, Count("ExtraScore"));
        // The pickup that went out of view is gone, and the wall hit adds nothing: 4 + 2 = 6.
        Assert.Equal("Score: 6", GUI.drawn[2]);
    }

    [Fact]
    public void LosingTheBallCostsALifeAndEndsTheGameAtEachLevel()
    {
        StartGame("Dee");
        Play("hit OrangeBrick", "left", "out Ball");
        Vector3 ball = Find("Ball").transform.position;
        // A lost ball returns to its starting place (0, -2, 5) and lives drop from 4 to 3.
        Assert.Equal("0 -2 5", ball.x + " " + ball.y + " " + ball.z);
        Assert.Equal("Lives: 3", GUI.drawn[1]);
        Play("out Ball", "out Ball", "out Ball", "");
        Assert.Contains("Dee: 1", GUI.drawn);
        Play("click START", "");
        ClearBricks();
        Play("out Ball", "out Ball", "");
        Assert.Equal("Dee: 45", GUI.drawn[4]);
    }

    [Fact]
    public void WallsTakeOneMaterialEverySecond()
    {
        StartGame("Ann");
        GameObject[] walls = GameObject.scene.Where(o => o.tag == "Wall").ToArray();
        Assert.Equal(3, walls.Length);
        Assert.Single(walls.Select(w => w.renderer.material).Distinct());
        Assert.Contains(walls[0].renderer.material.name, new[] { "wall 0", "wall 1" });
        foreach (GameObject wall in walls)
        {
            wall.renderer.material = null;
        }
        // 49 frames, just short of a second, during which no wall gets a material; the next frame
        // passes the second.
        Play("wait 0.98");
        Assert.All(walls, w => Assert.Null(w.renderer.material));
        Play("");
        Assert.Single(walls.Select(w => w.renderer.material).Distinct());
        Assert.NotNull(walls[0].renderer.material);
    }
}
