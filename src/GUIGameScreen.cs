/*
 * Drives the in-game HUD: score and coin totals are copied into text fields with a punch tween on
 * each change, a tutorial hint panel fades in and out, and a revive hint is toggled. Handlers are
 * attached in OnEnable and detached in OnDisable, so the HUD reacts only while active. Show resets
 * the HUD and starts the game either at once during the tutorial or after a 0.8 second coroutine
 * delay. On resume from an app pause mid-run, it asks the popup manager for the Resume popup.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class GUIGameScreen : GUIScreen
{
    [SerializeField]
    Text currentScore;
    [SerializeField]
    Text currentCoins;
    [SerializeField]
    Text reviveHint;

    [SerializeField]
    Text hintText;
    [SerializeField]
    Image hintBack;

    /// <summary>
    /// Starts true so the first assignment of false, from Show or OnDisable, passes the setter's
    /// change check and actually hides the revive hint object.
    /// </summary>
    bool reviveHintShowed = true;
    public bool ReviveHintShowed
    {
        get
        {
            return reviveHintShowed;
        }
        set
        {
            if (reviveHintShowed != value)
            {
                reviveHintShowed = value;
                reviveHint.gameObject.SetActive(reviveHintShowed);
            }
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        Player.OnCurrentScoreChanged += Player_OnCurrentScoreChanged;
        BonusManager.OnCoinsChanged += BonusManager_OnCoinsChanged;
        TutorialManager.OnShowTutorialHint += TutorialManager_OnShowTutorialHint;
        TutorialTriggers.OnNextHint += TutorialTriggers_OnNextHint;
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        Player.OnCurrentScoreChanged -= Player_OnCurrentScoreChanged;
        BonusManager.OnCoinsChanged -= BonusManager_OnCoinsChanged;
        TutorialManager.OnShowTutorialHint -= TutorialManager_OnShowTutorialHint;
        TutorialTriggers.OnNextHint -= TutorialTriggers_OnNextHint;
        ReviveHintShowed = false;
    }

    void OnApplicationPause(bool paused)
    {
        // Unity calls this with paused false on resume; the Resume popup is requested only once
        // the tutorial is complete and while the character is alive.
        if (!paused && TutorialManager.Instance.IsTutorialComplete && !Character.Instance.IsDead)
        {
            GUIPopupManager.Instance.ShowPopupWithId(PopupId.Resume);
        }
    }

    public override void Hide(bool immediately = false, System.Action action = null)
    {
        base.Hide(immediately, action);

    }

    public override void Show(bool immediately = false, System.Action action = null)
    {
        System.Action changeAction = () =>
        {
            if (action != null)
            {
                action();
            }
        };
        base.Show(immediately, changeAction);
        // Reset because a punch tween from an earlier run may have been cut off with the text away
        // from its resting scale.
        currentScore.rectTransform.localScale = Vector3.one;
        currentCoins.rectTransform.localScale = Vector3.one;
        currentScore.text = Player.Instance.CurrentScore.ToString();
        currentCoins.text = BonusManager.Instance.Coins.ToString();
        hintText.gameObject.SetActive(false);
        hintBack.gameObject.SetActive(false);
        ReviveHintShowed = false;
        // With the tutorial complete, the game starts after CounterStart's 0.8 second wait; during
        // the tutorial it starts immediately; if already started, nothing changes.
        if (!GameManager.IsGameStarted)
        {
            if (TutorialManager.Instance.IsTutorialComplete)
            {
                StartCoroutine("CounterStart");
            }
            else
            {
                GameManager.IsGameStarted = true;
            }
        }
        else
        {

        }
    }

    IEnumerator CounterStart()
    {
        yield return new WaitForSeconds(0.8f);
        GameManager.IsGameStarted = true;
    }

    void BonusManager_OnCoinsChanged(int current, int previous)
    {
        currentCoins.text = BonusManager.Instance.Coins.ToString();
        LeanTween.scale(currentCoins.rectTransform, Vector3.up * 0.5f, 0.3f).setEase(LeanTweenType.punch);
    }

    void Player_OnCurrentScoreChanged(int score)
    {
        currentScore.text = Player.Instance.CurrentScore.ToString();
        LeanTween.scale(currentScore.rectTransform, Vector3.up * 0.3f, 0.3f).setEase(LeanTweenType.punch);
    }

    void TutorialManager_OnShowTutorialHint(bool show)
    {
        // Stops any fade still running on the hint, so a show and a hide never write alpha at
        // once; a cancelled hide also loses its completion that deactivates the panel.
        LeanTween.cancel(hintText.gameObject);
        if (show)
        {
            Color hintColor = hintText.color;
            Color backColor = hintBack.color;
            hintBack.gameObject.SetActive(true);
            hintText.gameObject.SetActive(true);
            // Alpha goes 0 to 1 over 0.15 seconds on unscaled time, so the hint still fades in
            // while time scale is 0; the copied colors keep their RGB and only alpha changes.
            LeanTween.value(hintText.gameObject, 0, 1, 0.15f).setOnUpdate(val =>
            {
                backColor.a = val;
                hintColor.a = val;
                hintText.color = hintColor;
                hintBack.color = backColor;
            }).setIgnoreTimeScale(true);
        }
        else
        {
            Color hintColor = hintText.color;
            Color backColor = hintBack.color;
            // Fades from full alpha wherever a cancelled show fade stopped, then deactivates both
            // objects once alpha reaches 0.
            LeanTween.value(hintText.gameObject, 1, 0, 0.15f).setOnUpdate(val =>
            {
                backColor.a = val;
                hintColor.a = val;
                hintText.color = hintColor;
                hintBack.color = backColor;
            }).setIgnoreTimeScale(true).setOnComplete(() =>
            {
                hintText.gameObject.SetActive(false);
                hintBack.gameObject.SetActive(false);
            });
        }
    }

    void TutorialTriggers_OnNextHint(string text)
    {
        // Only sets the text; visibility is left to the OnShowTutorialHint handler.
        hintText.text = text;
    }
}
