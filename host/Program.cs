// The start: does the engine's part on the engine stand-in of stubs/. It builds the scene that the
// scripts ask for (Scenes.cs), runs the frames, and turns typed commands into the player's input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Drives the game from a console. Main loads a scene and reads commands, Run turns each command
/// into frames and input, and Screen and Saves report what the game shows and stores.
/// </summary>
public static class Program
{
    /// <summary>
    /// Every entry but quit matches a case in Run; quit is caught in Main before Run sees it.
    /// </summary>
    public const string Help = @"Commands (names are the objects' names in the scene):
  frames N | wait SECONDS          run the game
  click BUTTON                     press a button (runs what is wired to it)
  press BUTTON | letgo BUTTON      hold a button down | let go of it (the direction buttons)
  event OBJECT METHOD [ARG]        an animation event: SendMessage on OBJECT
  contact A B | part A B           trigger contact between A and B begins | ends
  stick X Y | release              hold the Movement joystick at X,Y (-1..1) | let go
  tap X Y | swipe X1 Y1 X2 Y2      a touch on the screen (pixels)
  hold X Y | lift                  keep a finger on the screen | take it off
  key K                            press a key for one frame
  ad finished|skipped|failed       what the ad viewer does with the next video
  set OBJECT Component.field VALUE the editor's inspector: set a (serialized) field, e.g. ticking a box
                                   or placing an object (set Player2 Transform.localPosition 0 1 3)
  state OBJECT LAYER STATE         the animator controller moves OBJECT's layer into STATE
  screen | saves | help | quit";

    /// <summary>
    /// The first argument names the scene to load, and Intro is used when none is given. One frame
    /// runs before the prompt, so the scene's scripts have started.
    /// </summary>
    public static int Main(string[] args)
    {
        // Debug output goes straight to the console, mixed in with the command results.
        Debug.Output = Console.WriteLine;
        Scenes.Register();
        Engine.LoadScene(args.Length > 0 ? args[0] : "Intro");
        Engine.Frame();
        Console.WriteLine("Scene: " + Engine.SceneName + "   (type help for the commands)");
        string line;
        // The loop ends when the game quits, the input runs out or quit is typed. A command that
        // throws prints its message after an exclamation mark, and the session goes on.
        while (!Application.Quitting && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit") break;
            try { Console.WriteLine(Run(line)); }
            catch (Exception e) { Console.WriteLine("! " + e.Message); }
        }
        // The exit code is 0 in every case.
        return 0;
    }

    /// <summary>
    /// The invariant culture makes 0.5 read as a half whatever the machine's locale.
    /// </summary>
    static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    /// <summary>Runs frames until the given seconds of game time have passed (real time while paused).</summary>
    public static void Wait(float seconds)
    {
        // The frame count is seconds divided by FrameTime, rounded, and at least one. With a frame
        // time of 0.02, wait 1 runs 50 frames and wait 0.001 still runs one.
        for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / Engine.FrameTime)); i++) Engine.Frame();
    }

    static GameObject Find(string name)
    {
        // An active object of that name wins over an inactive one. With neither, the
        // ArgumentException names the scene, and Main prints its message.
        return Engine.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? Engine.Objects.FirstOrDefault(g => g.name == name)
            ?? throw new ArgumentException("no object named " + name + " in " + Engine.SceneName);
    }

    /// <summary>Carries out one typed command and returns what it prints.</summary>
    public static string Run(string line)
    {
        // Words are split on spaces with empty ones dropped, so object names that contain spaces
        // are rebuilt by joining the words after the command.
        string[] a = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (a.Length == 0) return "";
        switch (a[0])
        {
            // A missing or non-numeric count throws, and Main reports the error.
            case "frames": for (int i = 0; i < int.Parse(a[1]); i++) Engine.Frame(); return "";
            case "wait": Wait(F(a[1])); return "";
            case "click":
                // One frame runs first, so whatever the last command set up is in place before the
                // button is checked.
                Engine.Frame();
                GameObject b = Find(string.Join(" ", a.Skip(1)));
                Button button = b.GetComponent<Button>();
                // Only an active, enabled and interactable button runs. Otherwise nothing is
                // invoked and no further frame runs.
                if (!b.activeInHierarchy || button == null || !button.enabled || !button.interactable) return b.name + " can't be pressed now";
                string scene = Engine.SceneName;
                // The click's handlers run directly, then one frame lets the scripts react.
                button.onClick.Invoke();
                Engine.Frame();
                // A scene it loads gets its first frame (its scripts' Start) before the screen is read.
                if (Engine.SceneName != scene) Engine.Frame();
                return "";
            case "press":
            case "letgo":
                GameObject held = Find(string.Join(" ", a.Skip(1)));
                // Only objects registered in Scenes.Held can be held. press sends the first
                // message of the object's pair, and letgo sends the second.
                if (!held.activeInHierarchy || !Scenes.Held.ContainsKey(held)) return held.name + " can't be pressed now";
                Engine.Send(held, Scenes.Held[held][a[0] == "press" ? 0 : 1], null);
                Engine.Frame();
                return "";
            // The layer is the third word and the state name is the rest, joined, so a state name
            // may contain spaces.
            case "state": Find(a[1]).GetComponent<Animator>().Play(string.Join(" ", a.Skip(3)), int.Parse(a[2])); Engine.Frame(); return "";
            case "event":
                // Unlike the other input commands, no frame runs after an event.
                Engine.Send(Find(a[1]), a[2], a.Length > 3 ? string.Join(" ", a.Skip(3)) : null);
                return "";
            case "contact":
            case "part":
                // contact begins a contact and part ends it. Each takes the colliders found on the
                // two named objects themselves.
                Engine.Contact(Find(a[1]).GetComponent<Collider>(), Find(a[2]).GetComponent<Collider>(), a[0] == "contact");
                Engine.Frame();
                return "";
            // The finger on the joystick is a touch on the screen too.
            case "stick":
                UltimateJoystick.Move("Movement", F(a[1]), F(a[2]));
                // The finger is one fixed Touch value that is added only once, however often stick
                // is given, so release and lift can find it by equality.
                if (!UnityEngine.Input.Touches.Contains(joystickFinger)) UnityEngine.Input.Touches.Add(joystickFinger);
                Engine.Frame();
                return "";
            case "release": UltimateJoystick.Release("Movement"); UnityEngine.Input.Touches.Remove(joystickFinger); Engine.Frame(); return "";
            case "tap": Touch(new Vector2(F(a[1]), F(a[2])), new Vector2(F(a[1]), F(a[2]))); return "";
            case "swipe": Touch(new Vector2(F(a[1]), F(a[2])), new Vector2(F(a[3]), F(a[4]))); return "";
            // A held finger stays on the screen until lift, which removes every touch except the
            // joystick's.
            case "hold": UnityEngine.Input.Touches.Add(new Touch { position = new Vector2(F(a[1]), F(a[2])), phase = TouchPhase.Stationary }); Engine.Frame(); return "";
            case "lift": UnityEngine.Input.Touches.RemoveAll(t => !t.Equals(joystickFinger)); Engine.Frame(); return "";
            case "key":
                // A key is down for one frame and up on the next, so the key command costs two
                // frames.
                UnityEngine.Input.KeysDown.Add(a[1]);
                Engine.Frame();
                UnityEngine.Input.KeysDown.Clear();
                UnityEngine.Input.KeysUp.Add(a[1]);
                Engine.Frame();
                UnityEngine.Input.KeysUp.Clear();
                return "";
            // The result name is matched without regard to case and stays set until the next ad
            // command.
            case "ad": Advertisement.ViewerResult = (ShowResult)Enum.Parse(typeof(ShowResult), a[1], true); return "ad viewer: " + Advertisement.ViewerResult;
            case "set": Set(Find(a[1]), a[2].Split('.'), string.Join(" ", a.Skip(3))); Engine.Frame(); return "";
            case "screen": return Screen();
            case "saves": return Saves();
            case "help": return Help;
            default: return "unknown command: " + a[0] + " (type help)";
        }
    }

    static void Set(GameObject g, string[] path, string value)
    {
        // The component is picked by its type's short name; if no component has that name, First
        // throws.
        object target = g.GetComponents<Component>().First(c => c.GetType().Name == path[0]);
        for (int i = 1; i < path.Length; i++)
        {
            // Each step of the path is a field, public or not, looked up on the current object.
            // Every step but the last walks into that field's value.
            System.Reflection.FieldInfo f = target.GetType().GetField(path[i], System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            if (i < path.Length - 1) { target = f.GetValue(target); continue; }
            // The value is parsed by the field's type: an enum by name, a Vector3 from three
            // space-separated numbers (0 1 3 gives (0, 1, 3)), and anything else through Convert
            // with the invariant culture, so values such as true or 2.5 work.
            float[] xyz = f.FieldType == typeof(Vector3) ? value.Split(' ').Select(F).ToArray() : null;
            f.SetValue(target, f.FieldType.IsEnum ? Enum.Parse(f.FieldType, value) : xyz != null ? new Vector3(xyz[0], xyz[1], xyz[2])
                : Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// The joystick's finger rests at (150, 150) and never moves.
    /// </summary>
    static readonly Touch joystickFinger = new Touch { position = new Vector2(150, 150), phase = TouchPhase.Stationary };

    static void Touch(Vector2 from, Vector2 to)
    {
        // Each phase is on the screen for exactly one frame: Began at from, then Moved and Ended
        // at to. A tap passes the same point for both, so three frames run either way.
        foreach (var t in new[] { (from, TouchPhase.Began), (to, TouchPhase.Moved), (to, TouchPhase.Ended) })
        {
            var touch = new Touch { position = t.Item1, phase = t.Item2 };
            UnityEngine.Input.Touches.Add(touch);
            Engine.Frame();
            UnityEngine.Input.Touches.Remove(touch);
        }
    }

    /// <summary>What the screen shows: the scene, then its active texts, images, bars and buttons.</summary>
    public static string Screen()
    {
        // Produces one line for each active text, button or image in object order, followed by the
        // summary lines.
        var lines = new List<string> { "== " + Engine.SceneName + " ==" };
        foreach (GameObject g in Engine.Objects.Where(g => g.activeInHierarchy))
        {
            Text t = g.GetComponent<Text>();
            Image i = g.GetComponent<Image>();
            Button b = g.GetComponent<Button>();
            // Empty or disabled texts are left out.
            if (t != null && t.enabled && t.text.Length > 0) lines.Add(g.name + ": " + t.text);
            // A button line shows its sprite, (locked) when it is disabled or not interactable,
            // and its tint when that is not white. An image on a button is never listed a second
            // time as an image.
            if (b != null) lines.Add("[" + g.name + "]" + (i != null && i.sprite ? " <" + i.sprite.name + ">" : "") + (b.enabled && b.interactable ? "" : " (locked)") + (i != null && i.color != Color.white ? " " + i.color : ""));
            else if (i != null && i.enabled)
            {
                string s = g.name + " <" + (i.sprite ? i.sprite.name : "image") + ">";
                // Fill is shown only below 1, so a full bar prints none, while a bar at 0.25
                // prints fill 0.25.
                if (i.fillAmount < 1) s += " fill " + i.fillAmount.ToString("0.00");
                // The mini-game's bar fills upward; the others grow to the side.
                if (g.transform is RectTransform r && g.name.EndsWith("Bar")) s += g.name == "MiniGameBar" ? " height " + r.sizeDelta.y.ToString("0") : " width " + r.sizeDelta.x.ToString("0");
                if (i.color != Color.white) s += " " + i.color;
                lines.Add(s);
            }
        }
        // The cameras that show the scene (a camera inside another one's object draws on top of it), and the pixel lights.
        var cameras = Engine.Objects.Where(g => g.activeInHierarchy && g.GetComponent<Camera>() is Camera c && c.enabled && (g.transform.parent == null || !g.transform.parent.gameObject.GetComponent<Camera>()))
            .Select(g => g.name + " at " + g.transform.position + " facing " + g.transform.forward + " near " + g.GetComponent<Camera>().nearClipPlane.ToString("0.00", CultureInfo.InvariantCulture)).ToList();
        // Only active, enabled cameras whose parent object has no camera are listed, so a sub
        // camera under the main camera is left out.
        if (cameras.Count > 0) lines.Add("cameras: " + string.Join(", ", cameras) + "; pixel lights " + QualitySettings.pixelLightCount);
        // What the other animators were asked to play, and whether they are on; the textures that scripts put on renderers.
        var animators = Engine.Objects.Where(g => g.activeInHierarchy && !g.GetComponent<InputScript>() && g.GetComponent<Animator>() is Animator a && a.CurrentState(0) != null)
            .Select(g => g.name + " " + g.GetComponent<Animator>().CurrentState(0) + (g.GetComponent<Animator>().enabled ? " (on)" : " (off)")).ToList();
        // The fighters, recognised by their InputScript, are skipped here and listed by their
        // parameters at the end. An animator with no current state on layer 0 is also left out.
        if (animators.Count > 0) lines.Add("animators: " + string.Join(", ", animators));
        var textures = Engine.Objects.Where(g => g.activeInHierarchy && g.GetComponent<MeshRenderer>() is MeshRenderer m && m.material.mainTexture)
            .Select(g => g.name + " " + g.GetComponent<MeshRenderer>().material.mainTexture.name).ToList();
        if (textures.Count > 0) lines.Add("textures: " + string.Join(", ", textures));
        // What was last heard from each sound source.
        var heard = Engine.Objects.SelectMany(g => g.GetComponents<AudioSource>()).Where(a => a.LastPlayed != null).Select(a => a.name + ": " + a.LastPlayed.name).ToList();
        // Every sound source that has played anything, whether active or not, shows its last clip.
        if (heard.Count > 0) lines.Add("sounds: " + string.Join(", ", heard));
        // A cloth maxDistance of float.MaxValue prints as inf, and other values print with up to
        // two decimals.
        foreach (Cloth c in Engine.Objects.Select(g => g.GetComponent<Cloth>()).Where(c => c != null))
            lines.Add(c.name + " cloth maxDistance: " + string.Join(" ", c.coefficients.Select(k => k.maxDistance == float.MaxValue ? "inf" : k.maxDistance.ToString("0.##", CultureInfo.InvariantCulture))));
        // Each rotator shows its turn about y in whole degrees.
        foreach (CodeStage.AntiCheat.Examples.ActRotatorExample r in Engine.Objects.Select(g => g.GetComponent<CodeStage.AntiCheat.Examples.ActRotatorExample>()).Where(r => r != null))
            lines.Add(r.name + " turned to " + r.transform.eulerAngles.y.ToString("0") + " degrees");
        // What the fighters' animators are asked to play (no clips here): the parameters that are set.
        foreach (InputScript f in Engine.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<InputScript>()).Where(f => f != null))
            lines.Add(f.name + " does: " + string.Join(" ", f.GetComponent<Animator>().Parameters
                .Where(p => !(p.Key == "IdleFloat" || p.Key == "Speed") && !(p.Value is bool b && !b) && !(p.Value is int i && i == 0) && !(p.Value is float x && x == 0))
                .Select(p => p.Value is bool ? p.Key : p.Key + "=" + p.Value)));
        // In the fighters' lines, IdleFloat and Speed are left out, as is any false, zero int or
        // zero float parameter. A true bool shows as its name alone, and any other value as
        // name=value, so a float of 0.5 prints as name=0.5.
        return string.Join(Environment.NewLine, lines);
    }

    static string Saves()
    {
        var lines = new List<string>();
        // Every file in the save folder prints line by line in name order, with the file name in
        // front and escapes such as %20 turned back into text.
        foreach (string f in Directory.GetFiles(Application.persistentDataPath).OrderBy(f => f))
            foreach (string l in File.ReadAllLines(f)) lines.Add(Path.GetFileName(f) + ": " + Uri.UnescapeDataString(l));
        return string.Join(Environment.NewLine, lines);
    }
}
