// Stand-in for the Unity engine, which is not here.
namespace UnityEngine
{
    public class RectTransform : Component
    {
        public Vector2 anchoredPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles;
    }
}
