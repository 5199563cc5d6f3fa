/*
 * Main menu with two buttons: each plays a click sound and asks the screen manager to switch to
 * the Game or CharSelect screen.
 */
using UnityEngine;
using UnityEngine.UI;
public class GUIMainScreen : GUIScreen
{
    [SerializeField]
    Button playBtn;


    [SerializeField]
    Button charSelect;

    protected override void OnEnable()
    {
        base.OnEnable();
        playBtn.onClick.AddListener(() =>
        {
            SoundManager.Instance.PlayButtonClick();
            GUIScreenManager.Instance.ShowScreenWithId(ScreenId.Game);
        });

        charSelect.onClick.AddListener(() =>
        {
            SoundManager.Instance.PlayButtonClick();
            GUIScreenManager.Instance.ShowScreenWithId(ScreenId.CharSelect);
        });

    }

    protected override void OnDisable()
    {
        base.OnDisable();
        // Clearing every listener here keeps the next OnEnable from stacking duplicate handlers.
        playBtn.onClick.RemoveAllListeners();
        charSelect.onClick.RemoveAllListeners();
    }
}
