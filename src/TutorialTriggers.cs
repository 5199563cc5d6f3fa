using UnityEngine;

public class TutorialTriggers : MonoBehaviour
{
    public static event System.Action<string> OnNextHint;

    public void NextHint(string text)
    {
        if (OnNextHint != null)
        {
            OnNextHint(text);
        }
    }
}
