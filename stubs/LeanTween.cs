// Working replacement for LeanTween, which no registry serves.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class LeanTween
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();

    public static LTDescr move(RectTransform rect, Vector3 to, float time)
    {
        return Add(rect.gameObject, rect.anchoredPosition, to, time, value => rect.anchoredPosition = value);
    }

    public static LTDescr scale(RectTransform rect, Vector3 to, float time)
    {
        return Add(rect.gameObject, rect.localScale, to, time, value => rect.localScale = value);
    }

    public static LTDescr color(RectTransform rect, Color to, float time)
    {
        Image image = rect.gameObject.GetComponent<Image>();
        Color from = image.color;
        return Add(rect.gameObject, Vector3.zero, Vector3.one, time, value =>
        {
            float k = value.x;
            image.color = new Color(from.r + (to.r - from.r) * k, from.g + (to.g - from.g) * k, from.b + (to.b - from.b) * k, from.a + (to.a - from.a) * k);
        });
    }

    public static LTDescr value(GameObject target, float from, float to, float time)
    {
        return Add(target, new Vector3(from, 0, 0), new Vector3(to, 0, 0), time, value => { });
    }

    public static LTDescr rotateAroundLocal(GameObject target, Vector3 axis, float angle, float time)
    {
        RectTransform rect = target.GetComponent<RectTransform>();
        Vector3 from = rect.localEulerAngles;
        return Add(target, Vector3.zero, Vector3.one, time, value => rect.localEulerAngles = from + axis * (angle * value.x));
    }

    public static void cancel(GameObject target)
    {
        tweens.RemoveAll(x => x.target == target);
    }

    internal static void Update()
    {
        foreach (LTDescr tween in tweens.ToArray())
        {
            if (tweens.Contains(tween) && tween.Update())
            {
                tweens.Remove(tween);
            }
        }
    }

    internal static void Clear()
    {
        tweens.Clear();
    }

    static LTDescr Add(GameObject target, Vector3 from, Vector3 to, float time, System.Action<Vector3> set)
    {
        LTDescr tween = new LTDescr(target, from, to, time, set);
        tweens.Add(tween);
        return tween;
    }
}
