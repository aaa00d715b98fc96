/*
 * Runs the game's scripts without an engine: it builds the objects of scenes 0, 1 and 2 by hand,
 * wires their components, and steps frames by sending Start and Update through SendMessage. Run
 * parses each line read from standard input. It turns the line into a frame with a button press,
 * or into trigger and collision messages between the bird and the leftmost wall, and answers with
 * a one-line summary of the state. Scene changes go through the static SceneManager.requested,
 * which Load clears and Frame checks after each Update pass, so a LoadScene call takes effect only
 * at the end of a frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds the three scenes as the editor would, runs frames,
/// and turns typed commands into clicks, triggers and collisions.
/// </summary>
public class Host
{
    public int scene;
    public GameObject controller, bird, background;
    public GameObject[] walls;
    /// <summary>
    /// Tagged ResetWall; the edge command hands its collider to the leftmost wall as a trigger.
    /// </summary>
    GameObject resetWall;
    /// <summary>
    /// Holds every object Make creates in the current scene; Load replaces the list, so objects of
    /// the previous scene get no further messages.
    /// </summary>
    List<GameObject> objects;

    public Host() { Load(0); }

    static void Main()
    {
        var host = new Host();
        string line;
        while ((line = Console.ReadLine()) != null)
            Console.WriteLine(host.Run(line));
    }

    GameObject Make(float x = 0, float y = 0)
    {
        var o = new GameObject();
        o.transform.position = new Vector3(x, y, 0);
        objects.Add(o);
        return o;
    }

    // Builds a scene by its build index, then sends Start to every object.
    void Load(int index)
    {
        scene = index;
        // The request is cleared first; otherwise Frame would see the old request and reload this
        // scene after every frame.
        SceneManager.requested = -1;
        objects = new List<GameObject>();
        if (index == 0)
        {
            controller = Make();
            controller.AddComponent<GameControler>();
            Make().AddComponent<StartGame>().gameControl = controller;
        }
        else if (index == 1)
        {
            controller = Make();
            var game = controller.AddComponent<GameControler>();
            controller.AddComponent<AudioSource>().clip = new AudioClip();
            game.txtScore = Make().AddComponent<Text>();
            game.txtScore.text = "Score: 0";
            bird = Make();
            bird.AddComponent<Rigidbody2D>();
            bird.AddComponent<AudioSource>();
            bird.AddComponent<Collider2D>();
            var b = bird.AddComponent<BirdControler>();
            b.gameControler = controller;
            b.flyClip = new AudioClip();
            b.overClip = new AudioClip();
            background = Make();
            background.AddComponent<BackGroundMove>();
            walls = new[] { Make(2, -3), Make(4, -3) };
            foreach (var w in walls)
            {
                w.AddComponent<Collider2D>();
                w.AddComponent<WallControler>();
            }
            resetWall = Make(-4);
            resetWall.tag = "ResetWall";
            resetWall.AddComponent<Collider2D>();
        }
        else
            Make().AddComponent<ReStartGame>();
        // Start goes out only once every object of the scene is built and wired, in creation
        // order.
        foreach (var o in objects) o.SendMessage("Start");
    }

    // One frame: Update to every object, then the scene that LoadScene asked for.
    void Frame(int button = -1)
    {
        // The button is set only for this Update pass, so GetMouseButtonDown reports it for
        // exactly one frame; -1 means no press.
        Input.buttonDown = button;
        foreach (var o in objects) o.SendMessage("Update");
        Input.buttonDown = -1;
        // The load happens after all Updates, so a scene requested mid-frame still lets the
        // remaining objects of the old scene run their Update.
        if (SceneManager.requested >= 0) Load(SceneManager.requested);
    }

    static string F(float v) => v.ToString("0.00", CultureInfo.InvariantCulture);

    public string Run(string line)
    {
        var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int n = 0;
        // A command is valid with no argument (n stays 0) or with one integer argument; anything
        // else, including extra words, falls to the help text. For example, "frames 3" gives n =
        // 3, and "click" presses button 0.
        bool ok = a.Length == 1 || a.Length == 2 && int.TryParse(a[1], out n);
        // walls is null until scene 1 has been loaded, and the ?. keeps this from throwing; left
        // is used only by cases that require scene 1.
        var left = walls?.OrderBy(w => w.transform.position.x).First();
        switch (ok ? a[0] : "")
        {
            case "click": Frame(n); break;
            // The post-decrement runs exactly n frames; zero or a negative n runs none.
            case "frames": while (n-- > 0) Frame(); break;
            case "pass" when scene == 1:
                // Both sides of the trigger get the message, each with the other's collider,
                // before the frame runs.
                bird.SendMessage("OnTriggerEnter2D", left.GetComponent<Collider2D>());
                left.SendMessage("OnTriggerEnter2D", bird.GetComponent<Collider2D>());
                Frame();
                break;
            case "hit" when scene == 1:
                bird.SendMessage("OnCollisionEnter2D", new Collision2D());
                Frame();
                break;
            case "edge" when scene == 1:
                left.SendMessage("OnTriggerEnter2D", resetWall.GetComponent<Collider2D>());
                Frame();
                break;
            default:
                return "commands: click [button], frames N, pass, hit, edge (the last three in play)";
        }
        // Outside play only the scene number is reported, since the score, bird and walls are
        // built only in scene 1.
        if (scene != 1) return "scene " + scene;
        var score = controller.GetComponent<GameControler>().txtScore.text;
        var at = walls.Select(w => $"({F(w.transform.position.x)}, {F(w.transform.position.y)})");
        // flaps counts plays of the bird's AudioSource, and force is the summed y force added to
        // its Rigidbody2D.
        return $"scene 1 | {score} | flaps {bird.GetComponent<AudioSource>().plays} | force {bird.GetComponent<Rigidbody2D>().force.y}"
            + $" | walls {string.Join(" ", at)} | background {F(background.transform.position.x)}";
    }
}
