// Stand-in for LeanTween, which is not on NuGet: a small working replacement of the calls the game
// makes. Tweens run on scaled time; at the end the target is reached and the callback runs.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public enum LeanTweenType { linear, easeInQuad, easeOutQuad, easeSpring }

public class LTDescr
{
    internal RectTransform target;
    internal bool isScale;
    internal Func<Vector3, Vector3> end;
    internal Vector3 from, to;
    internal float time, delay, passed;
    internal bool began;
    internal LeanTweenType ease;
    internal Action onComplete;

    public LTDescr setEase(LeanTweenType easeType) { ease = easeType; return this; }
    public LTDescr setDelay(float seconds) { delay = seconds; return this; }
    public LTDescr setOnComplete(Action action) { onComplete = action; return this; }
}

public static class LeanTween
{
    internal static readonly List<LTDescr> tweens = new List<LTDescr>();

    public static LTDescr moveY(RectTransform rectTrans, float to, float time) => add(rectTrans, false, v => new Vector3(v.x, to, v.z), time);
    public static LTDescr move(RectTransform rectTrans, Vector3 to, float time) => add(rectTrans, false, v => to, time);
    public static LTDescr scale(RectTransform rectTrans, Vector3 to, float time) => add(rectTrans, true, v => to, time);

    static LTDescr add(RectTransform target, bool isScale, Func<Vector3, Vector3> end, float time)
    {
        var d = new LTDescr { target = target, isScale = isScale, end = end, time = time };
        tweens.Add(d);
        return d;
    }

    internal static void update(float dt)
    {
        foreach (var d in tweens.ToList()) {
            d.passed += dt;
            if (d.passed < d.delay) continue;
            if (!d.began) {
                d.began = true;
                d.from = d.isScale ? d.target.localScale : d.target.anchoredPosition;
                d.to = d.end(d.from);
            }
            float p = d.time > 0 ? Math.Min(1, (d.passed - d.delay) / d.time) : 1;
            float e = d.ease == LeanTweenType.easeInQuad ? p * p : d.ease == LeanTweenType.easeOutQuad ? p * (2 - p) : p;
            Vector3 v = d.from + (d.to - d.from) * e;
            if (d.isScale) d.target.localScale = v; else d.target.anchoredPosition = v;
            if (p < 1) continue;
            tweens.Remove(d);
            d.onComplete?.Invoke();
        }
    }
}
