// Stand-in for the Unity engine, which is not here.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public readonly UnityEvent onClick = new UnityEvent();
    }
}
