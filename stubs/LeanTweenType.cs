// Working replacement for LeanTween, which no registry serves.
public enum LeanTweenType
{
    linear,
    easeInOutSine,
    easeOutBack,
    easeInBack,
    punch
}
