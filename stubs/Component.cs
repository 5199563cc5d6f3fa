// Stand-in for the Unity engine, which is not here.
namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }
}
