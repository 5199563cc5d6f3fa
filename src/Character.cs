using UnityEngine;

public class Character : MonoBehaviourSingleton<Character>
{
    public bool IsDead { get; set; }

    void Awake()
    {
        Instance = this;
    }
}
