// Stand-in for the iTween animation library: MoveTo, ScaleTo and RotateTo run over frames, for a "time"
// or at a "speed" in units a second, once or back and forth ("pingPong"). The ease stays linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutElastic }
    public enum LoopType { none, loop, pingPong }

    string kind;
    Vector3 from, to;
    float duration, elapsed;
    bool pingPong;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }

    /// <summary>A new tween replaces one of the same kind still running on the object.</summary>
    static void Launch(GameObject target, string kind, Hashtable args)
    {
        var old = target.GetComponent<iTween>();
        if (old != null && old.kind == kind) Destroy(old);
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.from = tween.Value;
        // Only a "scale" vector is read as the target, for all three kinds; iTween also takes
        // "position" for MoveTo and "rotation" for RotateTo.
        var to = args["scale"] is Vector3 scale ? scale : tween.from;
        tween.to = new Vector3(Axis(args, "x", to.x), Axis(args, "y", to.y), Axis(args, "z", to.z));
        var d = tween.to - tween.from;
        // When neither "time" nor "speed" is given, this stub applies no default, whereas iTween
        // falls back to one second.
        tween.duration = args["time"] != null ? Convert.ToSingle(args["time"])
            : (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) / Convert.ToSingle(args["speed"]);
        tween.pingPong = args["looptype"] is LoopType loop && loop == LoopType.pingPong;
    }

    static float Axis(Hashtable args, string axis, float value) => args[axis] != null ? Convert.ToSingle(args[axis]) : value;

    Vector3 Value
    {
        get => kind == "move" ? transform.position : kind == "scale" ? transform.localScale : transform.eulerAngles;
        set
        {
            if (kind == "move") transform.position = value;
            else if (kind == "scale") transform.localScale = value;
            else transform.eulerAngles = value;
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = duration <= 0 ? 1 : elapsed / duration;
        if (pingPong) t = t % 2 <= 1 ? t % 2 : 2 - t % 2;
        else if (t >= 1) { t = 1; Destroy(this); }
        var d = to - from;
        Value = from + new Vector3(d.x * t, d.y * t, d.z * t);
    }
}
