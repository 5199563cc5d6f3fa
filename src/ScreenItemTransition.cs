using UnityEngine;

[System.Serializable]
public class ScreenItemTransition
{
    public RectTransform transform;
    public Vector2 startPosition;
    public Vector2 endPosition;
    public float time;
    public bool usePunch;
    public Vector3 punch;
    public float punchTime;
    public EaseConfig easeConfig;
}
