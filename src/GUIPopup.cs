/*
 * Base popup that slides each configured RectTransform between its start and end anchored
 * positions: Show moves to end and Hide to start, tweened on unscaled time or snapped when
 * immediately is true. The optional callback runs from a coroutine after MaxTransitionTime, so the
 * popup's GameObject must be active when Show or Hide is called.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class GUIPopup : MonoBehaviour
{
    [SerializeField]
    protected PopupId id;
    [SerializeField]
    protected List<ScreenItemTransition> transitions;
    TweensManager cachedTweenManager;
    public PopupId Id
    {
        get { return id; }
    }

    TweensManager CachedTweenManager
    {
        get
        {
            if (cachedTweenManager == null)
            {
                cachedTweenManager = TweensManager.Instance;
            }
            return cachedTweenManager;
        }
    }

    public float MaxTransitionTime
    {
        get
        {
            float max = 0f;
            // Longest transition time, 0 for an empty list; times 0.2, 0.5 and 0.3 give 0.5.
            for (int i = 0; i < transitions.Count; i++)
            {
                ScreenItemTransition transition = transitions[i];
                if (max < transition.time)
                {
                    max = transition.time;
                }
            }
            return max;
        }
    }

    protected virtual void OnEnable()
    {

    }

    protected virtual void OnDisable()
    {

    }

    public virtual void Show(bool immediately = false, System.Action action = null)
    {
        HideAndShow(true, immediately, action);
    }

    public virtual void Hide(bool immediately = false, System.Action action = null)
    {
        HideAndShow(false, immediately, action);
    }

    void HideAndShow(bool show, bool immediately, System.Action action = null)
    {
        if (immediately)
        {
            for (int i = 0; i < transitions.Count; i++)
            {
                var transition = transitions[i];
                // Cancelling first stops a running move that would otherwise keep overwriting the
                // snapped position.
                LeanTween.cancel(transition.transform.gameObject);
                transition.transform.anchoredPosition =  show ? transition.endPosition : transition.startPosition;
            }
            if (action != null)
            {
                // Even with zero delay the callback runs from a coroutine, a frame later at the
                // earliest, not inside this call.
                StartCoroutine(CompleteAction(0.0f, action));
            }
        }
        else
        {
            for (int i = 0; i < transitions.Count; i++)
            {
                var transition = transitions[i];
                LeanTween.cancel(transition.transform.gameObject);
                var desc=LeanTween.move(transition.transform, show ? transition.endPosition : transition.startPosition, transition.time);
                desc.setIgnoreTimeScale(true);
                // The punch runs only on show, after the main move finishes, moving toward
                // transition.punch over punchTime.
                if (show && transition.usePunch)
                {
                    desc.setOnComplete(() =>
                        {
                            LeanTween.move(transition.transform, transition.punch, transition.punchTime).setEase(LeanTweenType.punch);
                        });
                }
                // TweensManager applies the transition's easeConfig to this tween.
                CachedTweenManager.SetEaseAndAction(desc, transition.easeConfig);
            }
            if (action != null)
            {
                StartCoroutine(CompleteAction(MaxTransitionTime, action));
            }
        }
    }

    IEnumerator CompleteAction(float time, System.Action action)
    {
        yield return new WaitForSeconds(time);
        action();
    }
}
