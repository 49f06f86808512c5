// The start: does the Unity player's part, run by typed lines.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// Scripts already sent Start; each load builds new instances, which start afresh.
    /// </summary>
    static HashSet<MonoBehaviour> started = new();

    public static void Main()
    {
        bool quit = false;
        // Application.Quit raises quitting, ending the loop before another line is read.
        Application.quitting += () => quit = true;
        Load("MainMenuScene");
        for (string line; !quit && (line = Console.ReadLine()) != null;)
        {
            Console.Write(Run(line));
        }
    }

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    // The scene file's objects, wired.
    static void Load(string scene)
    {
        // Clearing the pending scene keeps this load from repeating after the frame.
        GameObject.all.Clear();
        SceneManager.pending = null;
        if (scene == "MainMenuScene")
        {
            MainMenuCanvasScript canvas = Add<MainMenuCanvasScript>("Canvas");
            canvas.iconPress = Add<Image>("IconPress");
            canvas.iconSound = Add<Image>("IconSound");
            Add<MainMenuScript>("MainMenu");
            Add<RatePannelScript>("RatePannel");
        }
        if (scene == "SelectMissionScene")
        {
            // Mission1 to Mission3 are plain objects whose transforms fill the list.
            Add<SelectMissionScript>("SelectMission").listScale = Enumerable.Range(1, 3).Select(i => new GameObject("Mission" + i).transform).ToList();
        }
        if (scene == "GamePlayScene")
        {
            Camera.main = Add<Camera>("Main Camera");
            Add<MountainContrainScript>("Mountain").speed = 0.5f;
            PauseBannerScript banner = Add<PauseBannerScript>("PauseBanner");
            banner.textSound = banner.gameObject.AddComponent<Text>();
            // Hidden, the banner's scripts get no Start or updates until it is shown.
            banner.gameObject.SetActive(false);
            Add<GamePlayControlScript>("Control").pauseBanner = banner.gameObject;
        }
    }

    // Runs the line's frames; returns what the player then sees.
    static string Run(string line)
    {
        string[] words = line.Split(' '), call = words[0].Split('.');
        // A wait line runs its seconds as 0.02 s frames: wait 2 gives 100 frames, wait 0.48 gives
        // 24; every other line runs one frame.
        for (int i = words[0] == "wait" ? (int)Math.Round(float.Parse(words[1]) / 0.02f) : 1; i > 0; i--)
        {
            // Start runs once, before a script's first update.
            MonoBehaviour[] scripts = GameObject.all.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
            // started.Add is true only for unseen scripts; the snapshot holds active objects only,
            // so anything added or shown mid-frame waits a frame.
            Array.ForEach(scripts.Where(started.Add).ToArray(), script => script.Send("Start"));
            // A click calls a public method of a script on screen.
            MonoBehaviour button = scripts.FirstOrDefault(s => s.GetType().Name == call[0]);
            var method = button?.GetType().GetMethod(call.Last());
            // Each parameter gets the second word converted to its type; with no matching script
            // or method nothing runs.
            method?.Invoke(button, method.GetParameters().Select(p => Convert.ChangeType(words[1], p.ParameterType)).ToArray());
            if (words[0] == "key")
            {
                // The key lasts one frame; it is cleared after the updates.
                Input.key = Enum.Parse<KeyCode>(words[1]);
            }
            if (words[0] == "camera")
            {
                // For the hero, whose code is not here.
                Camera.main.transform.position.x += float.Parse(words[1]);
            }
            // Paused, timeScale 0 makes deltaTime 0, yet FixedUpdate and Update still run.
            Time.deltaTime = 0.02f * Time.timeScale;
            Array.ForEach(scripts, script => script.Send("FixedUpdate"));
            Array.ForEach(scripts, script => script.Send("Update"));
            Input.key = null;
            // Leftover wait frames run in the new scene.
            if (SceneManager.pending != null)
            {
                Load(SceneManager.pending);
            }
        }
        // Per object: name, state, x and scale x to two decimals, Image colour and sprite or Text
        // text; then timeScale and volume.
        return string.Concat(GameObject.all.Select(o => $"{o.name} {(o.activeSelf ? "shown" : "hidden")} x={o.transform.position.x:0.##} scale={o.transform.localScale.x:0.##}"
            + (o.GetComponent<Image>() is Image image ? $" color={image.color} {image.sprite?.name}" : "") + (o.GetComponent<Text>() is Text text ? " " + text.text : "")
            + "\n")) + $"timeScale={Time.timeScale} volume={AudioListener.volume}\n";
    }
}
