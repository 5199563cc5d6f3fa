// Working replacement for LeanTween, which no registry serves.
using UnityEngine;

public class LTDescr
{
    internal readonly GameObject target;
    readonly Vector3 from;
    readonly Vector3 to;
    readonly float time;
    readonly System.Action<Vector3> set;
    float passed;
    LeanTweenType ease = LeanTweenType.linear;
    System.Action<float> onUpdate;
    System.Action onComplete;
    bool ignoreTimeScale;
    bool loop;

    internal LTDescr(GameObject target, Vector3 from, Vector3 to, float time, System.Action<Vector3> set)
    {
        this.target = target;
        this.from = from;
        this.to = to;
        this.time = time;
        this.set = set;
    }

    public LTDescr setEase(LeanTweenType ease)
    {
        this.ease = ease;
        return this;
    }

    public LTDescr setOnUpdate(System.Action<float> onUpdate)
    {
        this.onUpdate = onUpdate;
        return this;
    }

    public LTDescr setOnComplete(System.Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }

    public LTDescr setIgnoreTimeScale(bool ignoreTimeScale)
    {
        this.ignoreTimeScale = ignoreTimeScale;
        return this;
    }

    public LTDescr setLoopClamp()
    {
        loop = true;
        return this;
    }

    // A punch takes its target as an offset from the start and settles back on the start.
    internal bool Update()
    {
        passed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (loop && passed >= time)
        {
            passed -= time;
        }
        float t = time > 0 ? System.Math.Min(passed / time, 1) : 1;
        bool punch = ease == LeanTweenType.punch;
        float k = t < 1 ? Ease(t) : (punch ? 0 : 1);
        Vector3 value = from + (punch ? to : to - from) * k;
        set(value);
        if (onUpdate != null)
        {
            onUpdate(value.x);
        }
        if (t < 1 || loop)
        {
            return false;
        }
        if (onComplete != null)
        {
            onComplete();
        }
        return true;
    }

    float Ease(float t)
    {
        const float back = 1.70158f;
        float u = t - 1;
        switch (ease)
        {
            case LeanTweenType.easeInOutSine:
                return (float)(1 - System.Math.Cos(System.Math.PI * t)) / 2;
            case LeanTweenType.easeOutBack:
                return 1 + u * u * ((back + 1) * u + back);
            case LeanTweenType.easeInBack:
                return t * t * ((back + 1) * t - back);
            case LeanTweenType.punch:
                return (float)System.Math.Sin(3 * System.Math.PI * t) * (1 - t);
            default:
                return t;
        }
    }
}
