// Stand-in for the iTween plugin, which no registry serves: tweens of position, scale and a value
// over game time, with the hash keys and ease types the game's scripts use. Each tween is a
// component on the tweened object, run by its Update.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInSine, easeOutSine, easeOutBack, easeOutElastic }

    enum Kind { Move, Scale, Value, Shake }

    Kind kind;
    Hashtable args;
    float delay, duration, elapsed;
    EaseType ease;
    bool isLocal, stopped;
    Vector3 from, to;
    float valueFrom, valueTo;

    public static Hashtable Hash(params object[] pairs)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        // An odd count silently drops the last key here, whereas iTween logs an error and returns
        // null.
        for (int i = 0; i + 1 < pairs.Length; i += 2) table[(string)pairs[i]] = pairs[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, Kind.Move, args);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, Kind.Scale, args);
    public static void ValueTo(GameObject target, Hashtable args) => Launch(target, Kind.Value, args);
    public static void ShakePosition(GameObject target, Hashtable args) => Launch(target, Kind.Shake, args);

    public static void Stop(GameObject target)
    {
        foreach (var c in target.GetComponents<iTween>()) { c.stopped = true; Destroy(c); }
    }

    static float Number(Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

    static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        var t = target.AddComponent<iTween>();
        t.kind = kind;
        t.args = args;
        t.delay = Number(args, "delay", 0);
        t.duration = Number(args, "time", 1);
        // Without an easetype the ease is easeOutSine here, whereas iTween defaults to
        // easeOutExpo.
        t.ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.easeOutSine;
        t.isLocal = args.ContainsKey("islocal") && (bool)args["islocal"];
        if (kind == Kind.Value) { t.valueFrom = Number(args, "from", 0); t.valueTo = Number(args, "to", 1); }
    }

    Vector3 Current
    {
        get => kind == Kind.Scale ? transform.localScale : isLocal ? transform.localPosition : transform.position;
        set { if (kind == Kind.Scale) transform.localScale = value; else if (isLocal) transform.localPosition = value; else transform.position = value; }
    }

    bool begun;

    void Begin()
    {
        begun = true;
        if (kind == Kind.Value) return;
        from = Current;
        if (kind == Kind.Shake) { to = from; return; }
        // iTween also accepts a Transform as the position, but here that fails the cast to
        // Vector3.
        var target = (Vector3)(args[kind == Kind.Scale ? "scale" : "position"] ?? from);
        to = new Vector3(Number(args, "x", target.x), Number(args, "y", target.y), Number(args, "z", target.z));
    }

    void Update()
    {
        if (stopped) return;
        if (delay > 0) { delay -= Time.deltaTime; if (delay > 0) return; }
        if (!begun) Begin();
        elapsed += Time.deltaTime;
        float p = duration <= 0 ? 1 : Mathf.Clamp01(elapsed / duration);
        float e = Ease(p);
        switch (kind)
        {
            case Kind.Value:
                if (args.ContainsKey("onupdate"))
                    Target("onupdatetarget").SendMessage((string)args["onupdate"], valueFrom + (valueTo - valueFrom) * e);
                break;
            case Kind.Shake:
                var amount = new Vector3(Number(args, "x", 0), Number(args, "y", 0), Number(args, "z", 0)) * (1 - p);
                Current = p < 1 ? from + new Vector3(UnityEngine.Random.Range(-1f, 1f) * amount.x, UnityEngine.Random.Range(-1f, 1f) * amount.y, UnityEngine.Random.Range(-1f, 1f) * amount.z) : from;
                break;
            default:
                Current = from + (to - from) * e;
                break;
        }
        if (p >= 1)
        {
            stopped = true;
            Destroy(this);
            if (args.ContainsKey("oncomplete")) Target("oncompletetarget").SendMessage((string)args["oncomplete"]);
        }
    }

    GameObject Target(string key) => args[key] as GameObject ?? gameObject;

    float Ease(float t)
    {
        switch (ease)
        {
            case EaseType.linear: return t;
            case EaseType.easeInSine: return 1 - (float)Math.Cos(t * Math.PI / 2);
            case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
            case EaseType.easeOutBack: { const float s = 1.70158f; float u = t - 1; return u * u * ((s + 1) * u + s) + 1; }
            default: return t >= 1 ? 1 : 1 - (float)(Math.Pow(2, -10 * t) * Math.Cos(t * 2 * Math.PI / 0.3));
        }
    }
}
