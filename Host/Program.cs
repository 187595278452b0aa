// The host: Unity's part for the game's scripts. It registers the scenes (Scenes.cs), starts on
// FirstScene with Essential beside it, runs the frame loop and takes the device's input as typed
// commands, one a line, from standard input or from the file named as the first argument.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Each frame advances the engine by a fixed sixtieth of a second. So "wait" turns seconds into
    /// frames at 60 per second: "wait 0.5" gives Math.Round(30) = 30 frames.
    /// </summary>
    const float Step = 1f / 60f;

    /// <summary>Contacts the physics engine keeps telling each step until they end.</summary>
    static readonly List<(GameObject a, GameObject b, bool trigger)> contacts = new List<(GameObject, GameObject, bool)>();

    /// <summary>
    /// Reads every line until end of input and prints one answer per command. It returns 0 whatever
    /// the commands answered.
    /// </summary>
    public static int Main(string[] args)
    {
        // Both the thread default and the current culture are set to invariant. This makes
        // ToString("0.##") and the printed rects use '.' as the decimal mark on any machine, so
        // the output does not change with the locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The first argument, if given, is opened as a file; with no arguments, commands come from
        // the console.
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        Start();
        string line;
        while ((line = input.ReadLine()) != null)
        {
            // The byte-order mark is stripped after Trim because Trim does not count it as white
            // space. A file saved with a BOM would otherwise begin its first command with it.
            line = line.Trim().TrimStart('\uFEFF');
            // Blank lines and lines starting with '#' are skipped. So Run never sees an empty line
            // from here.
            if (line.Length == 0 || line.StartsWith("#")) continue;
            Console.WriteLine(Run(line));
        }
        return 0;
    }

    /// <summary>
    /// The physics hook is attached before any scene loads. That way, contacts a scene builder
    /// registers through Touching are told from the first physics step.
    /// </summary>
    public static void Start()
    {
        // The cross-promotion server's stand-in, unless the setting PROMO_SERVER is off; the game's
        // requests go to it unless WWW_REDIRECT names another server.
        if (Environment.GetEnvironmentVariable("PROMO_SERVER") != "off")
        {
            var promo = Platform.PromoServer.Start();
            if (string.IsNullOrEmpty(WWW.Redirect)) WWW.Redirect = promo.Url;
        }
        Scenes.Register();
        Engine.Physics += TellContacts;
        // FirstScene loads first, then Essential with the flag set to true, so both are present
        // together.
        Engine.LoadScene("FirstScene", false);
        Engine.LoadScene("Essential", true);
    }

    /// <summary>
    /// Runs n fixed steps; zero or a negative n runs none.
    /// </summary>
    static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Frame(Step); }

    /// <summary>
    /// A malformed number throws FormatException, which Run turns into "bad number in: ...".
    /// </summary>
    static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>Runs one command and answers what it did or showed.</summary>
    public static string Run(string line)
    {
        // Words are split on spaces and tabs with empties dropped. A command with too few words
        // makes w[1] or w[2] throw IndexOutOfRangeException, which the catch below reports as
        // missing arguments.
        var w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (w[0])
            {
                case "frames": Frames(int.Parse(w[1])); return "ok";
                case "wait": Frames((int)Math.Round(F(w[1]) * 60)); return "ok";
                // The press and release each get their own frame, so scripts see the button held
                // for one frame and released on the next.
                case "click": Input.Press(F(w[1]), F(w[2])); Frames(1); Input.Release(F(w[1]), F(w[2])); Frames(1); return "ok";
                case "press": Input.Press(F(w[1]), F(w[2])); Frames(1); return "ok";
                case "move": Input.mousePosition = new Vector3(F(w[1]), F(w[2]), 0); Frames(1); return "ok";
                case "release": Input.Release(F(w[1]), F(w[2])); Frames(1); return "ok";
                // Only the x axis of the accelerometer is set, and no frame runs. The tilt takes
                // effect on the next frame that some later command runs.
                case "tilt": Input.acceleration = new Vector3(F(w[1]), 0, 0); return "ok";
                // "hit", "touch" and "part" are collisions. "enter", "stay" and "leave" are the
                // trigger versions.
                case "hit": case "touch": case "part": case "enter": case "stay": case "leave": return Contact(w[0], w[1], w[2]);
                case "flip": return Flip(w[1]);
                // Only the word "yes" makes the object visible; any other word hides it.
                case "seen": return Seen(w[1], w[2] == "yes");
                case "screen": return Screen();
                case "prefs": return string.Join("\n", PlayerPrefs.All().Select(p => p.Key + " = " + p.Value).DefaultIfEmpty("(no prefs)"));
                default: return "unknown command: " + w[0];
            }
        }
        catch (IndexOutOfRangeException) { return "missing arguments: " + line; }
        catch (FormatException) { return "bad number in: " + line; }
    }

    /// <summary>
    /// Both names must resolve; if either is missing, the first missing name is reported. For
    /// example, "enter PlayerTrigger Corridor" sends OnTriggerEnter to both objects and records the
    /// pair, and TellContacts then sends OnTriggerStay each physics step until a matching "leave".
    /// </summary>
    static string Contact(string kind, string a, string b)
    {
        GameObject ga = Engine.Find(a), gb = Engine.Find(b);
        if (ga == null || gb == null) return "no object named " + (ga == null ? a : b);
        bool trigger = kind == "enter" || kind == "stay" || kind == "leave";
        switch (kind)
        {
            case "hit": case "enter":
                Tell(ga, gb, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger);
                // Only the entering kinds record the pair; "touch"/"stay" tells a single Stay
                // without recording anything.
                contacts.Add((ga, gb, trigger));
                break;
            case "touch": case "stay":
                Tell(ga, gb, trigger ? "OnTriggerStay" : "OnCollisionStay", trigger);
                break;
            default:
                // Matching uses the order given, so the leave must name the two objects in the
                // same order as the enter. It removes every duplicate at once, and Exit is told
                // even if no entry matched.
                contacts.RemoveAll(c => c.a == ga && c.b == gb && c.trigger == trigger);
                Tell(ga, gb, trigger ? "OnTriggerExit" : "OnCollisionExit", trigger);
                break;
        }
        return "ok";
    }

    // Each is told, with the other as the argument.
    static void Tell(GameObject a, GameObject b, string message, bool trigger)
    {
        // Trigger messages carry the other object's Collider, and collision messages carry a new
        // Collision wrapping the other object. Both objects are told, each about the other.
        Engine.Send(a, message, trigger ? (object)ColliderOf(b) : new Collision(b), true);
        Engine.Send(b, message, trigger ? (object)ColliderOf(a) : new Collision(a), true);
    }

    /// <summary>A contact that is there from the scene's start, told each physics step.</summary>
    public static void Touching(GameObject a, GameObject b, bool trigger) => contacts.Add((a, b, trigger));

    /// <summary>
    /// If the object has no Collider, one is added to it and stays on it afterwards.
    /// </summary>
    static Collider ColliderOf(GameObject go) => go.GetComponent<Collider>() ?? go.AddComponent<Collider>();

    static void TellContacts()
    {
        // Pairs whose objects compare equal to null are dropped first, so no message is sent to
        // them.
        contacts.RemoveAll(c => c.a == null || c.b == null);
        // The loop runs over a copy, so handlers that add or remove contacts while being told do
        // not change the list being enumerated.
        foreach (var (a, b, trigger) in contacts.ToList())
            Tell(a, b, trigger ? "OnTriggerStay" : "OnCollisionStay", trigger);
    }

    static string Flip(string name)
    {
        var go = Engine.Find(name);
        if (go == null) return "no object named " + name;
        // Multiplying on the right turns the object 180° about its own z axis. An upright object
        // with up = (0,1,0) ends with up.y = -1, which Screen then reports as "(upside down)".
        go.transform.rotation = go.transform.rotation * Quaternion.Euler(0, 0, 180);
        var body = go.GetComponent<Rigidbody>();
        // Any velocity the body had is cleared, so the flip is not carried on by momentum.
        if (body != null) body.velocity = Vector3.zero;
        return "ok";
    }

    static string Seen(string name, bool yes)
    {
        var go = Engine.Find(name);
        var r = go == null ? null : go.GetComponent<Renderer>();
        if (r == null) return "no object with a renderer named " + name;
        // The message is sent only when the visibility actually changes, so repeating "seen X yes"
        // sends nothing the second time.
        if (r.isVisible != yes)
        {
            r.isVisible = yes;
            Engine.Send(go, yes ? "OnBecameVisible" : "OnBecameInvisible", null, false);
        }
        return "ok";
    }

    /// <summary>
    /// True when the rect overlaps the screen area and has a non-zero width and height.
    /// </summary>
    static bool OnScreen(Rect r) => r.xMax > 0 && r.x < UnityEngine.Screen.width && r.yMax > 0 && r.y < UnityEngine.Screen.height && r.width != 0 && r.height != 0;

    /// <summary>
    /// Newlines and tabs are escaped so each reported text stays on one output line; null is shown
    /// as "".
    /// </summary>
    static string Quote(string s) => "\"" + (s ?? "").Replace("\n", "\\n").Replace("\t", "\\t") + "\"";

    /// <summary>
    /// Alpha is printed only when it is below 1, with up to two decimals. For example, 0.5 gives "
    /// alpha 0.5" and 0.333 gives " alpha 0.33".
    /// </summary>
    static string Alpha(Color c) => c.a < 1 ? " alpha " + c.a.ToString("0.##") : "";

    /// <summary>What a player would see and hear: texts, images, buttons, then what happened since the last look.</summary>
    public static string Screen()
    {
        var lines = new List<string> { "scene " + Application.loadedLevelName };
        // Only objects active in the hierarchy are listed, in the order Engine.Objects gives them.
        var shown = Engine.Objects.Where(o => o.activeInHierarchy).ToList();
        foreach (var go in shown)
        {
            var rt = go.transform as RectTransform;
            // Objects with a RectTransform that is off screen or of zero size are skipped
            // entirely. Objects without one are not filtered here.
            if (rt != null && !OnScreen(rt.ScreenRect())) continue;
            var text = go.GetComponent<Text>();
            if (text != null && text.enabled) lines.Add("text " + go.name + " " + Quote(text.text) + Alpha(text.color));
            var guiText = go.GetComponent<GUIText>();
            if (guiText != null && guiText.enabled) lines.Add("guitext " + go.name + " " + Quote(guiText.text));
            var raw = go.GetComponent<RawImage>();
            if (raw != null && raw.enabled) lines.Add("image " + go.name + " " + (raw.texture?.name ?? "none") + " " + rt.ScreenRect() + Alpha(raw.color));
            var img = go.GetComponent<Image>();
            if (img != null && img.enabled) lines.Add("image " + go.name + " " + (img.sprite?.name ?? "none") + " " + rt.ScreenRect() + Alpha(img.color));
            var gt = go.GetComponent<GUITexture>();
            // A GUITexture is checked against its own screen rect, because its transform is not a
            // RectTransform.
            if (gt != null && gt.enabled && OnScreen(gt.ScreenRect())) lines.Add("guitexture " + go.name + " " + (gt.texture?.name ?? "none") + " " + gt.ScreenRect());
            var animation = go.GetComponent<Animation>();
            if (animation != null && animation.enabled)
                lines.Add("animation " + go.name + " " + animation.playing + string.Concat(animation.States
                    .Where(st => st.normalizedTime != 0).Select(st => " " + st.name + " " + st.normalizedTime.ToString("0.##"))));
            var camera = go.GetComponent<Camera>();
            if (camera != null && camera.enabled) lines.Add("camera " + go.name);
            if (go.GetComponent<ButtonListener>() != null || go.GetComponent<Button>() != null)
                lines.Add("button " + go.name + " " + rt.ScreenRect());
        }
        // Models are renderers that are enabled and marked visible, each followed by its material
        // names; a null material prints as an empty name.
        var models = shown.Select(o => o.GetComponent<Renderer>()).Where(r => r != null && r.enabled && r.isVisible)
            .Select(r => r.gameObject.name + "[" + string.Join(",", r.materials.Select(m => m?.name)) + "]" + (r.transform.up.y < 0 ? "(upside down)" : "")).ToList();
        if (models.Count > 0) lines.Add("models " + string.Join(" ", models));
        foreach (var banner in GoogleMobileAd.Banners) lines.Add("banner ad at " + banner.anchor);
        // TakeEvents supplies the events; each one is prefixed with "> ".
        lines.AddRange(Engine.TakeEvents().Select(e => "> " + e));
        return string.Join("\n", lines);
    }
}
