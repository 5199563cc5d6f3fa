// Stand-in for the Unity engine, which is not here.
namespace UnityEngine.UI
{
    public class Graphic : Component
    {
        public Color color = new Color(1, 1, 1, 1);

        public RectTransform rectTransform
        {
            get { return gameObject.GetComponent<RectTransform>(); }
        }
    }
}
