/*
 * Singleton that keeps at most one regular popup on screen, plus a separate loading popup, and
 * dims what lies behind with a shared fade image tinted by the previous preset's fog color. While
 * a popup moves, IsInTransition turns off the screen manager's event system to block input, and
 * the show or hide callback turns it back on. Start snaps every popup except Loading hidden and
 * inactive. OnPopupClosed listeners hear of a popup only after its fade-out completes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class GUIPopupManager : MonoBehaviourSingleton<GUIPopupManager>
{
    [SerializeField]
    List<GUIPopup> popups;
    [SerializeField]
    Image fade;
    Queue<PopupId> popupsQueue = new Queue<PopupId>();
    bool isInTransition = false;
    float fadeA = 0.88235295f;
    public static event System.Action<PopupId> OnPopupClosed;
    GUIPopup CurrentPopup { get; set; }
    bool IsInTransition
    {
        get
        {
            return isInTransition;
        }
        set
        {
            // Only a change reaches the event system, so setting the same value twice does
            // nothing.
            if (value != isInTransition)
            {
                isInTransition = value;
                if (isInTransition)
                {
                    GUIScreenManager.Instance.CurrentEventSystem.enabled = false;
                }
                else
                {
                    GUIScreenManager.Instance.CurrentEventSystem.enabled = true;
                }
            }
        }
    }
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
    public bool IsLoadingEnabled { get; set; }

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        fade.color = new Color(fadeR, fadeG, fadeB, 0f);
        fade.gameObject.SetActive(false);
        HideAllPopups();
    }

    public void ShowLoadingPopup(bool show, bool immidiately = false)
    {
        GUIPopup loading = popups.Find(x => x.Id == PopupId.Loading);
        if (loading != null)
        {
            // IsLoadingEnabled makes repeated calls with the same show value do nothing; the
            // loading popup never becomes CurrentPopup and does not use the shared fade.
            if (show && !IsLoadingEnabled)
            {
                IsInTransition = true;
                IsLoadingEnabled = true;
                // Activated before Show because GUIPopup starts its completion coroutine on this
                // object, and Unity cannot start a coroutine on an inactive GameObject.
                loading.gameObject.SetActive(true);
                loading.Show(immidiately, () =>
                    {
                        IsInTransition = false;
                    });
            }
            else if (!show && IsLoadingEnabled)
            {
                IsInTransition = true;
                IsLoadingEnabled = false;

                loading.Hide(immidiately, () =>
                    {
                        IsInTransition = false;
                        loading.gameObject.SetActive(false);
                    });
            }
        }
    }

    public void ShowPopupWithId(PopupId id)
    {
        GUIPopup popupToShow = popups.Find(x => x.Id == id);
        // Asking for the popup already showing does nothing; an unknown id while no popup is
        // showing also matches here, both being null, and returns without the warning.
        if (popupToShow == CurrentPopup)
        {
            return;
        }
        if (popupToShow != null)
        {
            if (CurrentPopup != null)
            {
                // The old popup hides first; the fade cancel just below drops that hide's fade-out
                // completion, so OnPopupClosed is not raised for the replaced popup.
                HidePopupWithId(CurrentPopup.Id);
            }
            LeanTween.cancel(fade.gameObject);
            IsInTransition = true;
            CurrentPopup = popupToShow;
            popupToShow.gameObject.SetActive(true);
            popupToShow.Show(false, () =>
                {
                    IsInTransition = false;
                });
            fade.gameObject.SetActive(true);
            LeanTween.color(fade.rectTransform, new Color(fadeR, fadeG, fadeB, fadeA), CurrentPopup.MaxTransitionTime);
        }
        else
        {
            Debug.LogWarning("No popup to show with id = " + id);
        }
    }

    public void HidePopupWithId(PopupId id)
    {
        if (CurrentPopup != null && CurrentPopup.Id == id)
        {
            LeanTween.cancel(fade.gameObject);
            IsInTransition = true;
            // Kept in a local because CurrentPopup is cleared below, before the hide callback
            // runs.
            GUIPopup popupToHide = CurrentPopup;
            CurrentPopup.Hide(false, () =>
                {
                    IsInTransition = false;
                    // A popup shown again while it hid stays active.
                    popupToHide.gameObject.SetActive(popupToHide == CurrentPopup);
                });
            // Timed by the hiding popup's longest transition; CurrentPopup still refers to it here
            // because it is cleared only afterwards.
            LeanTween.color(fade.rectTransform, new Color(fadeR, fadeG, fadeB, 0f), CurrentPopup.MaxTransitionTime).setOnComplete(() =>
                {
                    fade.gameObject.SetActive(false);
                    if (OnPopupClosed != null)
                    {
                        OnPopupClosed(id);
                    }
                });
            CurrentPopup = null;
        }
    }

    void DequeuePopup()
    {
        if (popupsQueue.Count > 0)
        {
            ShowPopupWithId(popupsQueue.Dequeue());
        }
    }

    void HideAllPopups()
    {
        for (int i = 0; i < popups.Count; i++)
        {
            if (popups[i].Id != PopupId.Loading)
            {
                popups[i].Hide(true);
                popups[i].gameObject.SetActive(false);
            }
        }
    }
}
