using UnityEngine;

public class Player : MonoBehaviourSingleton<Player>
{
    public static event System.Action<int> OnCurrentScoreChanged;
    int currentScore;
    public int CurrentScore
    {
        get
        {
            return currentScore;
        }
        set
        {
            currentScore = value;
            if (OnCurrentScoreChanged != null)
            {
                OnCurrentScoreChanged(currentScore);
            }
        }
    }

    void Awake()
    {
        Instance = this;
    }
}
