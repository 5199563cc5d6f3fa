/*
 * Popup that scales in, counts the shown coins from StartMoney toward StartMoney plus
 * GiveMoneyCount one step at a time, then scales out and closes itself through the popup manager.
 * Both statics are read when Show runs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class GUIMoneyPopup : GUIPopup
{
    [SerializeField]
    Text currentCoins;
    [SerializeField]
    Text giveCoins;
    [SerializeField]
    RectTransform root;
    [SerializeField]
    RectTransform currentRoot;
    public static int GiveMoneyCount;
    public static int StartMoney;

    public override void Show(bool immediately = false, System.Action action = null)
    {
        currentCoins.text = BonusManager.Instance.Coins.ToString();
        giveCoins.text = GiveMoneyCount.ToString();
        root.localScale = Vector3.zero;
        System.Action curentAction = () =>
        {
            if (action != null)
            {
                action();
            }
            LeanTween.scale(root, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack).setOnComplete(() =>
            {
                // Stopping by name ends a count still running from a previous show before the new
                // one begins.
                StopCoroutine("ChangeCoins");
                StartCoroutine("ChangeCoins", new Vector2(GiveMoneyCount + StartMoney, StartMoney));
            });
        };
        base.Show(immediately, curentAction);
    }

    IEnumerator ChangeCoins(Vector2 data)
    {
        yield return new WaitForSeconds(0.7f);
        // Example: GiveMoneyCount 3 and StartMoney 10 give data (13, 10); the loop shows 11, 12,
        // 13 while the give field reads 2, 1, 0, one click every 0.03 seconds. A negative amount
        // counts down instead.
        int addCoins = (int)data.x - (int)data.y;
        while (addCoins != 0)
        {
            data.y += (addCoins > 0) ? 1 : -1;
            currentCoins.text = data.y.ToString();
            addCoins -= (addCoins > 0) ? 1 : -1;
            giveCoins.text = addCoins.ToString();
            SoundManager.Instance.PlayCounterClick();
            yield return new WaitForSeconds(0.03f);
        }
        LeanTween.scale(currentRoot, Vector3.one * 0.5f, 0.3f).setEase(LeanTweenType.punch);
        yield return new WaitForSeconds(0.3f);
        LeanTween.scale(root, Vector3.zero, 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {
            GUIPopupManager.Instance.HidePopupWithId(Id);
        });
    }
}
