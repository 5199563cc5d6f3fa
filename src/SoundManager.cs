using UnityEngine;

public class SoundManager : MonoBehaviourSingleton<SoundManager>
{
    [SerializeField]
    AudioSource source;
    [SerializeField]
    AudioClip buttonClick;
    [SerializeField]
    AudioClip counterClick;

    void Awake()
    {
        Instance = this;
    }

    public void PlayButtonClick()
    {
        source.PlayOneShot(buttonClick);
    }

    public void PlayCounterClick()
    {
        source.PlayOneShot(counterClick);
    }
}
