// Stand-in for the Unity engine, which is not here.
namespace UnityEngine.EventSystems
{
    public class EventSystem : Component
    {
        public bool enabled { get; set; } = true;
    }
}
