/*
 * Loading overlay that spins an indicator and fades a backdrop, tinted with the previous preset's
 * fog color, to a fixed alpha over the popup's longest transition time.
 */
using UnityEngine;
using UnityEngine.UI;
public class GUILoadingPopup : GUIPopup
{
    [SerializeField]
    Image fade;
    [SerializeField]
    RectTransform rotateIt;

    float fadeA = 0.88235295f;
    Color CurrentColor
    {
        get
        {
            return PresetManager.Instance.PreviousConfig.fogColor;
        }
    }
    float fadeR
    {
        get { return CurrentColor.r; }
    }
    float fadeG
    {
        get { return CurrentColor.g; }
    }
    float fadeB
    {
        get { return CurrentColor.b; }
    }

    public override void Show(bool immediately = false, System.Action action = null)
    {
        base.Show(immediately, action);
        // Cancelling drops tweens from an earlier Show or Hide; on the fade this removes a pending
        // Hide completion that would deactivate the backdrop just shown.
        LeanTween.cancel(rotateIt.gameObject);
        LeanTween.cancel(fade.gameObject);
        rotateIt.localScale = Vector3.one;
        // One full turn per second, repeated until Hide cancels it.
        LeanTween.rotateAroundLocal(rotateIt.gameObject, Vector3.back, 360, 1.0f).setLoopClamp().setEase(LeanTweenType.easeInOutSine);
        fade.gameObject.SetActive(true);
        LeanTween.color(fade.rectTransform, new Color(fadeR, fadeG, fadeB, fadeA), MaxTransitionTime);
    }

    public override void Hide(bool immediately = false, System.Action action = null)
    {
        LeanTween.cancel(rotateIt.gameObject);
        LeanTween.cancel(fade.gameObject);
        LeanTween.color(fade.rectTransform, new Color(fadeR, fadeG, fadeB, 0f), MaxTransitionTime).setOnComplete(() =>
        {
            fade.gameObject.SetActive(false);
        });
        base.Hide(immediately, action);
    }
}
