// Unity's part: the scene, the frames, the player's typed input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Set by every Load and read by Command and Screen, so Load must run before either.
    /// </summary>
    static Сount count;

    static void Main()
    {
        Load();
        // The first pass runs Command with an empty line, which steps one frame and prints the
        // opening screen. The loop stops at end of input or once Application.quit is set.
        for (var line = ""; line != null; line = Application.quit ? null : Console.ReadLine())
        {
            try
            {
                Console.WriteLine(Command(line));
            }
            catch (Exception e)
            {
                // SendMessage calls handlers through reflection, which wraps what they throw, so
                // the inner message is the one printed.
                Console.WriteLine((e.InnerException ?? e).Message);
            }
        }
    }

    public static void Load()
    {
        // A scene name recorded by LoadScene is used up here. The object list is emptied before
        // rebuilding because each new GameObject adds itself to it.
        SceneManager.active = SceneManager.loading ?? "Conveyor";
        SceneManager.loading = null;
        SceneManager.objects.Clear();
        count = new GameObject("Count").AddComponent<Сount>();
        count.score = new GameObject("Score").AddComponent<Text>();
        count.GameOverMenu = new GameObject("GameOverMenu");
        count.PlayMenu = new GameObject("PlayMenu");
        count.WinMenu = new GameObject("WinMenu");
        count.Pausemenu = new GameObject("Pausemenu");
        count.GameOverMenu.SetActive(false);
        count.WinMenu.SetActive(false);
        count.health = Enumerable.Range(0, 3).Select(n => new GameObject("Heart").AddComponent<Image>()).ToArray();
        var belt = new GameObject("Belt").AddComponent<conveyormove>();
        belt.rb = belt.gameObject.AddComponent<Rigidbody>();
        belt.mat = new Material();
        belt.mspeed = 2;
        belt.Boxes = new[] { "Blue", "Red", "Yellow", "Green" }.Select(c => new GameObject(c + "Gamecube").AddComponent<movemouse>().gameObject).ToArray();
        SceneManager.objects.RemoveAll(belt.Boxes.Contains); // prefabs are not in play
        string[] bins = { "blue box", "Red box", "Yellow box", "green box" };
        for (int n = 0; n < 4; n++)
        {
            var bin = new GameObject(bins[n]);
            // Bins sit at x -6, -2, 2 and 6, in the order of the cube colours; for n = 1, 1 * 4 -
            // 6 = -2.
            bin.transform.position = new Vector3(n * 4 - 6, 0, 8);
            bin.AddComponent<towin>().ScoreC = count;
        }
        Send("Start");
    }

    public static string Command(string line)
    {
        var word = line.Split(' ');
        // The do-while below runs at least once, so wait 0 or a negative count still steps one
        // frame.
        int frames = word[0] == "wait" ? int.Parse(word[1]) : 1;
        Input.keyDown = line == "esc" ? KeyCode.Escape : null;
        if (line is "Play" or "Pause" or "Restart" or "Exit")
        {
            count.gameObject.SendMessage(line);
        }
        // Only for drag does TakeLast pick one cube, the one latest in the object list; other
        // lines skip the loop.
        foreach (var cube in With<movemouse>().TakeLast(word[0] == "drag" ? 1 : 0))
        {
            Input.mousePosition = Camera.main.WorldToScreenPoint(cube.transform.position);
            cube.gameObject.SendMessage("OnMouseDown");
            Input.mousePosition = new Vector3(float.Parse(word[1]), float.Parse(word[2]), 0);
            cube.gameObject.SendMessage("OnMouseDrag");
            // A bin counts as hit only when the cube's x and z equal its own exactly; for example,
            // a cube at <-2, 3, 8> hits Red box.
            foreach (var bin in With<towin>().Where(b => b.transform.position == (cube.transform.position with { Y = 0 })))
            {
                bin.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = cube.gameObject });
            }
        }
        do
        {
            // At time scale 0 only Update is sent, so time and FixedUpdate stand still while
            // Update handlers still run.
            if (Time.timeScale > 0)
            {
                Time.time += Time.fixedDeltaTime;
                Send("FixedUpdate");
            }
            Send("Update");
            // A scene requested during this frame is built after its Update, and any remaining
            // wait frames run in the new scene.
            if (SceneManager.loading != null)
            {
                Load();
            }
        }
        while (--frames > 0);
        return Screen();
    }

    public static T[] With<T>() => SceneManager.objects.SelectMany(o => o.components.OfType<T>()).ToArray();

    /// <summary>
    /// Sends over a copy of the list, so objects added during the pass miss this message and
    /// removed ones still get it.
    /// </summary>
    static void Send(string message) => SceneManager.objects.ToList().ForEach(o => o.SendMessage(message));

    static string Screen() => $"{count.score.text} | hearts {With<Image>().Length} | "
        + string.Join(" ", new[] { count.GameOverMenu, count.PlayMenu, count.WinMenu, count.Pausemenu }.Where(m => m.activeSelf).Select(m => m.name))
        + " | " + string.Join(", ", With<movemouse>().Select(c => c.name + " " + c.transform.position));
}
