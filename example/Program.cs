// The start, in place of Unity's scenes and buttons. Reads "KEYS N" (N frames with keys held, "-" for
// none) or a button's method for the panel shown; prints what is seen.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Each scene load calls the builder, which replaces this with a new GameManager, so the loop
// always reads the current scene's manager.
GameManager gm = null;
SceneManager.scenes = new[] { "Level01", "Level02" };
// The builder ignores the scene name, so every level gets the same track. The player's components
// share one Transform, which is how the stub's physics routes collision messages to them.
SceneManager.build = name =>
{
    var player = new Transform { position = new(0, 1, 0) };
    var rb = new Rigidbody { transform = player };
    new PlayerCollsion { transform = player, movement = new Player_Movement { transform = player, rb = rb } };
    new follow_player { transform = new Transform(), player = player, offset = new(0, 1, -5) };
    // This is the floor, spanning z from -5 to 995 with its top at y 0.5. A falling unit cube
    // comes to rest at y = 0 + (1 + 1) / 2 = 1, which is the player's starting height.
    Box(new(0, 0, 495), new(15, 1, 1000));
    foreach (var (x, z) in new[] { (2, 25), (-3, 50), (3, 75) })
    {
        Box(new(x, 1, z), new(1, 1, 1)).tag = "Obstical";
    }
    var hud = new Text { tag = "ScoreText" };
    new score_obj { rb = player, Text = hud };
    gm = new GameManager { rb = player, TextHide = hud, ScoreText = new Text { tag = "ScoreText1" },
        panel = new GameObject(), CompleteLevel = new GameObject(), levelCompelete = new LevelCompelete() };
    // The finish is a trigger 1 deep at z 100. Because the player is a unit cube, it fires on the
    // first frame the player's z lies between 99 and 101.
    var end = Box(new(0, 1, 100), new(15, 3, 1));
    end.isTrigger = true;
    new EndTrigger { transform = end.transform, gameManager = gm };
    new UiPanel();
};
SceneManager.LoadScene(0);

string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ');
    // Only a two-word line with an integer count runs frames. Any other line is taken as a method
    // name for whichever panel is open.
    if (words.Length == 2 && int.TryParse(words[1], out var frames))
    {
        for (var i = 0; i < frames; i++)
        {
            Engine.Frame(words[0]);
        }
    }
    else if (gm.panel.activeSelf)
    {
        GameObject.FindObjectOfType<UiPanel>().SendMessage(line);
    }
    else if (gm.CompleteLevel.activeSelf)
    {
        gm.levelCompelete.SendMessage(line);
    }
    // The status line is printed after every input line, including button presses.
    var view = GameObject.FindObjectOfType<follow_player>().transform.position;
    Console.WriteLine($"{SceneManager.GetActiveScene().name} view {view.x:0.0} {view.y:0.0} {view.z:0.0}"
        + (gm.TextHide.enabled ? " " + gm.TextHide.text : "") + (gm.panel.activeSelf ? $" {gm.ScoreText.text} game over" : "")
        + (gm.CompleteLevel.activeSelf ? " level complete" : ""));
}

// Each box gets its own Transform, so messages from collisions with it go only to components that
// share that Transform.
static Collider Box(Vector3 at, Vector3 size) => new Collider { transform = new Transform { position = at }, size = size };
