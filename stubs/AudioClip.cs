// Stand-in for the Unity engine, which is not here.
namespace UnityEngine
{
    public class AudioClip
    {
        public string name;
    }
}
