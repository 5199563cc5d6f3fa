[System.Serializable]
public class EaseConfig
{
    public LeanTweenType ease;
}
