// Plain stand-in for DOTween: animates nothing, but works out Duration().
using UnityEngine;
namespace DG.Tweening;

public enum LogBehaviour { ErrorsOnly }

public enum LoopType { Yoyo }

public class Tween(float duration = 0)
{
    internal float duration = duration;
    public Tween SetRelative() => this;
    /// <summary>
    /// Loops are ignored here, whereas DOTween repeats the tween and counts the loops in its
    /// duration.
    /// </summary>
    public Tween SetLoops(int loops, LoopType loopType) => this;
}

public class Sequence : Tween
{
    float lastStart;
    public Sequence Append(Tween tween) => Insert(duration, tween);
    public Sequence Join(Tween tween) => Insert(lastStart, tween);
    public Sequence Insert(float atPosition, Tween tween)
    {
        lastStart = atPosition;
        duration = Math.Max(duration, atPosition + tween.duration);
        return this;
    }
    public float Duration() => duration;
}

public static class DOTween
{
    public static void Init(bool recycle, bool safeMode, LogBehaviour logBehaviour)
    {
    }
    public static Tween To(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration) => new(duration);
    public static Sequence Sequence() => new();
}

public static class TransformTweens
{
    public static Tween DOMove(this Transform target, Vector3 endValue, float duration) => new(duration);
    public static Tween DOMoveX(this Transform target, float endValue, float duration) => new(duration);
    public static Tween DOMoveY(this Transform target, float endValue, float duration) => new(duration);
    public static Tween DORotate(this Transform target, Vector3 endValue, float duration) => new(duration);
    public static Tween DOScaleY(this Transform target, float endValue, float duration) => new(duration);
}
