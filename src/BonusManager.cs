using UnityEngine;

public class BonusManager : MonoBehaviourSingleton<BonusManager>
{
    public static event System.Action<int, int> OnCoinsChanged;
    int coins;
    public int Coins
    {
        get
        {
            return coins;
        }
        set
        {
            int previous = coins;
            coins = value;
            if (OnCoinsChanged != null)
            {
                OnCoinsChanged(coins, previous);
            }
        }
    }

    void Awake()
    {
        Instance = this;
    }
}
