// Example host: plays Unity's part for Program. It builds each scene's objects in code, runs their
// scripts as the engine does, and reads typed commands from standard input, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.VR;
using UnityEngine.Video;

/// <summary>
/// Seconds added to Time.time per frame; a wait of s seconds runs Math.Round(s / 0.125) frames, so
/// "wait 32" runs 256.
/// </summary>
public class Host
{
    const float Step = 0.125f; // engine time of one frame, in seconds

    readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    /// <summary>
    /// Cleared by each Status call, so a line lists only the scenes loaded since the previous line.
    /// </summary>
    readonly List<string> loaded = new List<string>();
    AudioSource hoverSound;
    ExitInGame exitInGame;
    GvrHead head;

    public Host(bool gyroscope, bool adToFill)
    {
        SystemInfo.supportsGyroscope = gyroscope;
        OmniVirt.VRAd.noFill = !adToFill;
        VRSettings.enabled = true;
        VRSettings.LoadDeviceByName("");
        Application.quitting = false;
        Application.LoadLevel("First");
        LoadRequestedLevel();
    }

    public static void Main(string[] args)
    {
        var host = new Host(Array.IndexOf(args, "--no-gyro") < 0, Array.IndexOf(args, "--no-ad") < 0);
        Console.WriteLine(host.Status());
        string command;
        while (!Application.quitting && (command = Console.ReadLine()) != null) Console.WriteLine(host.Run(command));
    }

    // Carries out one typed command; returns what a person sees after it.
    public string Run(string command)
    {
        var words = command.Split(' ');
        float seconds;
        // A failed parse falls through to the button lookup, which then finds no method of that
        // name.
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            for (int frames = (int)Math.Round(seconds / Step); frames > 0 && !Application.quitting; frames--) Frame();
        }
        else if (command == "escape")
        {
            // The key stays down for exactly one frame, so GetKeyDown reports it only once.
            Input.keyDown = KeyCode.Escape;
            Frame();
            Input.keyDown = KeyCode.None;
        }
        else if (command == "ad done" || command == "ad fail")
        {
            // Only the video scene has an ad, and End changes nothing unless the ad is showing.
            if (exitInGame != null) exitInGame.vrAd.End(command == "ad done");
        }
        else
        {
            // A button calls a public method of the scene's scripts.
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
            // DeclaredOnly stops inherited public methods such as Invoke from acting as buttons;
            // each script that declares a public parameterless method of that name runs it.
            foreach (var script in scripts)
            {
                if (script.GetType().GetMethod(command, flags, Type.EmptyTypes) != null) script.Run(command);
            }
        }
        // A scene the command requested loads now, so the returned line already shows it.
        LoadRequestedLevel();
        return Status();
    }

    /// <summary>
    /// Time moves first, so Invokes due at the new time run in this same frame, after every Update;
    /// a scene requested during the frame loads at its end, and later frames of a wait run on the
    /// new scene.
    /// </summary>
    void Frame()
    {
        Time.time += Step;
        foreach (var script in scripts) script.Run("Update");
        foreach (var script in scripts) script.RunDueInvokes();
        if (exitInGame != null) exitInGame.video.Advance(Step);
        LoadRequestedLevel();
    }

    void LoadRequestedLevel()
    {
        // Loops because OnEnable or Start of a new scene may request another, as First then Menu
        // shows; levelToLoad is cleared first so that only a new request repeats the loop.
        for (var name = Application.levelToLoad; name != null; name = Application.levelToLoad)
        {
            Application.levelToLoad = null;
            foreach (var script in scripts) script.Run("OnDisable");
            scripts.Clear();
            exitInGame = null;
            if (name == "First") scripts.Add(new First());
            // Matches both Menu and the flat Menu2d.
            if (name.StartsWith("Menu"))
            {
                hoverSound = new AudioSource();
                scripts.Add(new Menu { HoverSound = hoverSound });
            }
            if (name == "Video")
            {
                head = new GvrHead();
                // A 30-second video; Canvas1 starts shown and Canvas2 hidden, as Status reports
                // them.
                exitInGame = new ExitInGame { video = new VideoPlayer { length = 30 }, Canvas1 = new GameObject(), Canvas2 = new GameObject() };
                exitInGame.Canvas1.SetActive(true);
                scripts.Add(exitInGame);
                scripts.Add(new GyroCheck { GVRScript = head });
            }
            Application.loadedLevelName = name;
            loaded.Add(name);
            foreach (var script in scripts) script.Run("OnEnable");
            foreach (var script in scripts) script.Run("Start");
        }
    }

    // The scenes loaded since the last line, or the scene shown; VR; the video scene; what happened.
    public string Status()
    {
        // With no loads since the last line it names the current scene; TrimEnd drops the space
        // left by an empty device name.
        var line = (loaded.Count > 0 ? "loaded " + string.Join(" > ", loaded) : "in " + Application.loadedLevelName)
            + " | VR " + ((VRSettings.enabled ? "on " : "off ") + VRSettings.loadedDeviceName).TrimEnd();
        if (exitInGame != null)
        {
            line += " | video " + (exitInGame.video.isPlaying ? "playing " : "paused ") + exitInGame.video.time
                + (exitInGame.Canvas1.activeSelf ? " | Canvas1 shown" : "") + (exitInGame.Canvas2.activeSelf ? " | Canvas2 shown" : "")
                + " | ad " + exitInGame.vrAd.state + " | tracking position " + head.trackPosition + " rotation " + head.trackRotation;
        }
        if (Application.openedURL != null) line += " | opened " + Application.openedURL;
        if (hoverSound != null && hoverSound.isPlaying) line += " | sound HoverSound";
        if (Application.quitting) line += " | quit";
        // Each event is reported once; quitting is not reset, so it stays on every later line.
        loaded.Clear();
        Application.openedURL = null;
        if (hoverSound != null) hoverSound.isPlaying = false;
        return line;
    }
}
