using UnityEngine;

public class PresetManager : MonoBehaviourSingleton<PresetManager>
{
    [SerializeField]
    PresetConfig previousConfig;
    public PresetConfig PreviousConfig
    {
        get { return previousConfig; }
    }

    void Awake()
    {
        Instance = this;
    }
}
