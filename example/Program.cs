// The host: it does Unity's part for the game in src/ on the engine's stand-in in stubs/. It builds
// each scene, runs the frames, and reads one command a line from standard input: the keyboard,
// the mouse, the physics engine's collisions and the renderer's view.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    private const int Speed = 50;

    /// <summary>
    /// GUI lines as last written to the console; Frame compares each frame's drawn lines with
    /// these, so an unchanged screen is printed once rather than every frame.
    /// </summary>
    private static List<string> printed = new List<string>();

    /// <summary>
    /// Number of the scene just built, or -1 once announced; Menu and Level set it, and PrintLevel
    /// prints it once, after the frame in which a deferred load ran.
    /// </summary>
    private static int built = -1;

    public static void Main()
    {
        // Register must come first, because loading a level calls its builder from
        // Application.levels; LoadLevel outside a frame builds the menu at once, so level 0 is
        // printed next.
        Register();
        Application.LoadLevel(0);
        PrintLevel();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line.Trim());
        }
    }

    public static void Register()
    {
        Application.levels[0] = Menu;
        for (int level = 1; level <= 3; level++)
        {
            // A copy for each pass, because a C# for loop has one shared variable, so lambdas
            // capturing level itself would all call Level(4).
            int number = level;
            Application.levels[level] = () => Level(number);
        }
    }

    /// <summary>
    /// Every object stands at z 5; with inScene false it stays out of GameObject.scene and serves
    /// only as a prefab to copy.
    /// </summary>
    private static GameObject Object(string tag, float x, float y, bool inScene = true)
    {
        GameObject created = new GameObject(tag, inScene);
        created.transform.position = new Vector3(x, y, 5);
        return created;
    }

    /// <summary>
    /// Returns the Rigidbody because the game's prefab fields hold one, and Instantiate returns the
    /// copy's component at the same index.
    /// </summary>
    private static Rigidbody Prefab(string tag)
    {
        GameObject prefab = Object(tag, 0, 0, false);
        prefab.AddComponent<Renderer>().material = new Material(tag);
        return prefab.AddComponent<Rigidbody>();
    }

    private static void Menu()
    {
        built = 0;
        Object("MainCamera", 0, 0).AddComponent<Camera>();
        Object("Untagged", 0, 0).AddComponent<MainMenuController>().theme = new GUISkin();
    }

    private static void Level(int number)
    {
        built = number;
        Object("MainCamera", 0, 0).AddComponent<Camera>();
        GameObject paddle = Object("Player", 0, -3);
        paddle.AddComponent<Renderer>().material = new Material("paddle");
        GameObject ball = Object("Ball", 0, -2);
        BallController ballController = ball.AddComponent<BallController>();
        ballController.ballSpeed = Speed;
        ballController.materials = new[] { new Material("ball low"), new Material("ball high"), new Material("paddle 2"), new Material("paddle 3") };
        ballController.extraLife = Prefab("ExtraScore");
        ballController.extraLife.gameObject.AddComponent<ExtrascoreController>();
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Renderer>();
        GameObject bricks = Object("Untagged", 0, 0);
        // each level has its own paddle and generator classes, with the same fields
        dynamic paddleScript = number == 1 ? paddle.AddComponent<PaddleController>()
            : number == 2 ? (MonoBehaviour)paddle.AddComponent<Paddle2Controller>() : paddle.AddComponent<Paddle3Controller>();
        // Bound at run time on the level's own class, so a paddle class without paddleSpeed fails
        // only when that level is built.
        paddleScript.paddleSpeed = Speed;
        dynamic generator = number == 1 ? bricks.AddComponent<BricksGenerator>()
            : number == 2 ? (MonoBehaviour)bricks.AddComponent<Bricks2Generator>() : bricks.AddComponent<Bricks3Generator>();
        generator.orangeBrick = Prefab("OrangeBrick");
        generator.blueBrick = Prefab("BlueBrick");
        GameObject walls = Object("Untagged", 0, 0);
        WallController wallController = walls.AddComponent<WallController>();
        wallController.arrayMaterials = new[] { new Material("wall 0"), new Material("wall 1") };
        wallController.delay = 1;
        // Two side walls at x -15 and 15 and a top wall at y 11, each parented under the
        // WallController's object.
        foreach (Vector3 at in new[] { new Vector3(-15, 0, 5), new Vector3(15, 0, 5), new Vector3(0, 11, 5) })
        {
            GameObject block = Object("Wall", at.x, at.y);
            block.AddComponent<Renderer>();
            block.transform.parent = walls.transform;
        }
    }

    // runs one command, and a frame unless the command says otherwise
    public static void Run(string line)
    {
        // The first word picks the command and the rest is its argument: "hit OrangeBrick" gives
        // word "hit" and rest "OrangeBrick"; an empty line gives "" and only runs a frame.
        string word = line.Split(' ')[0];
        string rest = line.Substring(word.Length).Trim();
        switch (word)
        {
            case "":
                break;
            case "left":
                // Input set here lasts one frame, because RunFrame clears it afterwards; holding a
                // key means repeating the command.
                Input.horizontal = -1;
                break;
            case "right":
                Input.horizontal = 1;
                break;
            case "space":
                Input.held.Add("space");
                break;
            case "type":
                GUI.typed = rest;
                break;
            case "enter":
                Event.current.keyCode = KeyCode.Return;
                break;
            case "click":
                GUI.clicked = rest;
                break;
            case "hit":
                // Only the ball's scripts get the collision, after the ball is moved onto the
                // target; if either is missing, nothing changes and no frame runs.
                GameObject ball = GameObject.FindGameObjectWithTag("Ball");
                GameObject target = GameObject.FindGameObjectWithTag(rest);
                if (ball == null || target == null)
                {
                    Console.WriteLine("no " + (ball == null ? "Ball" : rest));
                    return;
                }
                ball.transform.position = target.transform.position;
                ball.SendMessage("OnCollisionEnter", new Collision(target));
                break;
            case "out":
                // A snapshot, because a handler may add or remove scene objects, and changing the
                // live list would break this foreach.
                foreach (GameObject gone in GameObject.scene.Where(o => o.tag == rest).ToList())
                {
                    gone.SendMessage("OnBecameInvisible", null);
                }
                break;
            case "wait":
                // The loop runs one frame fewer than the count because Run ends with one more:
                // wait 0.98 gives 0.98 / 0.02 = 49 frames, 48 here plus 1.
                int frames = (int)Math.Round(double.Parse(rest, CultureInfo.InvariantCulture) / Time.deltaTime);
                for (int i = 1; i < frames; i++)
                {
                    Frame();
                }
                break;
            case "show":
                // An empty argument lists every scene object; a renderer with no material prints
                // "-", and this command runs no frame.
                foreach (GameObject shown in GameObject.scene.Where(o => rest == "" || o.tag == rest))
                {
                    Rigidbody body = shown.GetComponent(typeof(Rigidbody)) as Rigidbody;
                    Console.WriteLine(shown.tag + " " + Text(shown.transform.position)
                        + (shown.renderer == null ? "" : " " + (shown.renderer.material == null ? "-" : shown.renderer.material.name))
                        + (body == null ? "" : " force " + Text(body.force)));
                }
                return;
            default:
                Console.WriteLine("commands: (empty line), left, right, space, type TEXT, enter, click TEXT, hit TAG, out TAG, wait SECONDS, show [TAG]");
                return;
        }
        Frame();
    }

    private static void Frame()
    {
        Application.RunFrame();
        if (!GUI.drawn.SequenceEqual(printed))
        {
            printed = GUI.drawn.ToList();
            printed.ForEach(Console.WriteLine);
        }
        PrintLevel();
    }

    private static void PrintLevel()
    {
        if (built >= 0)
        {
            Console.WriteLine("level " + built);
            built = -1;
        }
    }

    private static string Text(Vector3 v)
    {
        // Up to two decimals, with a point in any culture: x 0.5, y -2, z 5 prints as "(0.5, -2,
        // 5)".
        return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);
    }
}
