using UnityEngine;

public class TutorialManager : MonoBehaviourSingleton<TutorialManager>
{
    public static event System.Action<bool> OnShowTutorialHint;
    public bool IsTutorialComplete { get; set; }

    void Awake()
    {
        Instance = this;
    }

    public void ShowTutorialHint(bool show)
    {
        if (OnShowTutorialHint != null)
        {
            OnShowTutorialHint(show);
        }
    }
}
