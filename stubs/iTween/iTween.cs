// Stand-in for iTween, the Unity tweening library, which no registry serves: only the calls that the game
// makes. A tween is a component on its target, stepped every frame on Time.deltaTime; a new tween of the
// same kind (move or scale) on an object replaces the one running there. "orienttopath" and "lookahead"
// only steer looks and are ignored.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutElastic }
    public enum LoopType { none, loop }

    bool scale, loop;
    Vector3[] points;
    float time, elapsed, length;
    EaseType ease;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time) => MoveTo(target, Hash("position", position, "time", time));

    // "position" and "time", or "path" (the points to pass) and "speed"; "easetype" and "looptype" as named.
    public static void MoveTo(GameObject target, Hashtable args)
    {
        var points = args["path"] as Vector3[] ?? new[] { target.transform.position, (Vector3)args["position"] };
        var tween = Launch(target, false, points);
        tween.time = args["time"] is float time ? time : tween.length / (float)args["speed"];
        tween.ease = args["easetype"] is EaseType ease ? ease : EaseType.linear;
        tween.loop = args["looptype"] is LoopType.loop;
    }

    public static void ScaleTo(GameObject target, Vector3 scale, float time) =>
        Launch(target, true, new[] { target.transform.localScale, scale }).time = time;

    static iTween Launch(GameObject target, bool scale, Vector3[] points)
    {
        foreach (var running in target.components.OfType<iTween>().Where(t => t.scale == scale).ToArray()) Engine.Kill(running);
        var tween = target.AddComponent<iTween>();
        tween.scale = scale;
        tween.points = points;
        for (int i = 1; i < points.Length; i++) tween.length += Distance(points[i - 1], points[i]);
        return tween;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = elapsed >= time - 1e-4f ? 1 : elapsed / time;
        var at = At(ease == EaseType.linear ? t : Elastic(t));
        if (scale) transform.localScale = at;
        else transform.position = at;
        if (t < 1) return;
        if (loop) elapsed = 0;
        else Destroy(this);
    }

    // The point at fraction f of the way along the points; past either end on the end segment (overshoot).
    Vector3 At(float f)
    {
        float d = f * length;
        int i = 0;
        for (; i < points.Length - 2 && d > Distance(points[i], points[i + 1]); i++) d -= Distance(points[i], points[i + 1]);
        float segment = Distance(points[i], points[i + 1]);
        return points[i] + (points[i + 1] - points[i]) * (segment == 0 ? 1 : d / segment);
    }

    // Springs past the end and settles on it.
    static float Elastic(float t) => t >= 1 ? 1 : 1 + (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3));

    static float Distance(Vector3 a, Vector3 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
}
