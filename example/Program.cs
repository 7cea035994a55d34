// The host's part, which Unity plays in the real game: it fills the scene table with the plainest
// objects that the scripts need, begins at "title" and plays frames from the commands on standard input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    static void Main()
    {
        Begin();
        for (string line; Application.isPlaying && (line = Console.ReadLine()) != null;) Console.WriteLine(Run(line));
        if (Application.isPlaying) Console.WriteLine("quit");
    }

    public static void Begin()
    {
        SceneManager.scenes["title"] = () => new GameObject().AddComponent<titleButton>();
        SceneManager.scenes["Explain"] = () => new GameObject().AddComponent<ExplainPages>();
        SceneManager.scenes["SampleScene"] = Play;
        SceneManager.scenes["SceneTwo"] = SceneManager.scenes["GamOver"] = () =>
        {
            scoreDisplay s = new GameObject().AddComponent<scoreDisplay>();
            s.ScoreList = new GameObject().AddComponent<Text>();
            s.Timerss = new GameObject().AddComponent<Text>();
        };
        Application.isPlaying = true;
        SceneManager.Open("title");
    }

    static void Play()
    {
        new GameObject("MainCamera").AddComponent<Camera>();
        Box("", 0, -0.5f, 0).size = new Vector3(20, 1, 20);
        Collider ground = Box("", 0, 0, 0);
        ground.size = new Vector3(20, 0.2f, 20);
        ground.isTrigger = true;
        Box("GreBot", 3, 0.5f, 0);
        Box("RedBot", 0, 0.5f, 3);
        Box("finflag", 0, 0.5f, -6);
        GameObject player = Box("", 0, 0.5f, 0).gameObject;
        player.AddComponent<Rigidbody>();
        PlayerMovement p = player.AddComponent<PlayerMovement>();
        p.speed = 5;
        p.vy = 5;
        p.TimeText = new GameObject().AddComponent<Text>();
        p.ScoreText = new GameObject().AddComponent<Text>();
        p.Walking = new AudioClip();
        p.Jump = new AudioClip();
        p.HitGreen = new AudioClip();
        p.HitRed = new AudioClip();
        player.AddComponent<CameraMan>();
    }

    static Collider Box(string tag, float x, float y, float z)
    {
        GameObject o = new GameObject(tag);
        o.transform.position = new Vector3(x, y, z);
        return o.AddComponent<Collider>();
    }

    // One command: "click NAME", or key names held together for a number of frames (1 if left out).
    public static string Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int frames = words.Length > 0 && int.TryParse(words[^1], out int n) ? n : 1;
        if (words.Length == 2 && words[0] == "click")
        {
            // The press, the frame it falls in, at whose end a scene loads, and one more to show it.
            foreach (GameObject o in GameObject.all.ToList()) o.SendMessage(words[1]);
            frames = 2;
        }
        else Input.keys.UnionWith(words.Where(w => !int.TryParse(w, out _)));
        for (int i = 0; i < frames && Application.isPlaying; i++) Engine.Frame();
        Input.keys.Clear();
        if (!Application.isPlaying) return "quit";
        string line = SceneManager.active + " [" + string.Join(" | ", GameObject.all.SelectMany(o => o.components).OfType<Text>().Select(t => t.text)) + "]";
        GameObject player = GameObject.all.FirstOrDefault(o => o.GetComponent<PlayerMovement>() != null);
        return player == null ? line : line + " player " + Show(player.transform.position) + " camera " + Show(Camera.main.transform.position);
    }

    static string Show(Vector3 v) => $"({v.x:F2}, {v.y:F2}, {v.z:F2})";
}
