using UnityEngine;

public class TweensManager : MonoBehaviourSingleton<TweensManager>
{
    void Awake()
    {
        Instance = this;
    }

    public void SetEaseAndAction(LTDescr desc, EaseConfig config)
    {
        desc.setEase(config.ease);
    }
}
