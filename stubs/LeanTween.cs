// Stand-in for LeanTween: move tweens along the easing curves the scripts use. The engine
// stand-in steps them once a frame; each ends exactly on its target, and a tween whose object is
// destroyed is dropped.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
    linear,
    easeOutCubic,
    easeInBack,
    easeOutBack,
    easeOutBounce,
}

public class LTDescr
{
    internal GameObject target;
    internal Vector3 from, to;
    internal float time, passed;
    internal LeanTweenType ease;

    public LTDescr setEase(LeanTweenType ease)
    {
        this.ease = ease;
        return this;
    }
}

public class LeanTween
{
    internal static readonly List<LTDescr> tweens = new List<LTDescr>();

    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        LTDescr tween = new LTDescr { target = gameObject, from = gameObject.transform.position, to = to, time = time };
        tweens.Add(tween);
        return tween;
    }

    internal static void update()
    {
        foreach (LTDescr tween in tweens.ToArray())
        {
            // Each step adds the host's fixed 1/60 s, whereas LeanTween advances by Unity's frame
            // time.
            float t = Math.Min((tween.passed += Host.FrameTime) / tween.time, 1f);
            if (tween.target.destroyed || t >= 1f)
            {
                tweens.Remove(tween);
            }
            if (!tween.target.destroyed)
            {
                tween.target.transform.position = t >= 1f ? tween.to : tween.from + (tween.to - tween.from) * Ease(tween.ease, t);
            }
        }
    }

    static float Ease(LeanTweenType type, float t)
    {
        const float s = 1.70158f;
        switch (type)
        {
            case LeanTweenType.easeOutCubic:
                t -= 1f;
                return t * t * t + 1f;
            case LeanTweenType.easeInBack:
                return t * t * ((s + 1f) * t - s);
            case LeanTweenType.easeOutBack:
                t -= 1f;
                return t * t * ((s + 1f) * t + s) + 1f;
            case LeanTweenType.easeOutBounce:
                if (t < 1f / 2.75f)
                {
                    return 7.5625f * t * t;
                }
                if (t < 2f / 2.75f)
                {
                    t -= 1.5f / 2.75f;
                    return 7.5625f * t * t + 0.75f;
                }
                if (t < 2.5f / 2.75f)
                {
                    t -= 2.25f / 2.75f;
                    return 7.5625f * t * t + 0.9375f;
                }
                t -= 2.625f / 2.75f;
                return 7.5625f * t * t + 0.984375f;
            default:
                return t;
        }
    }
}
