// Stand-in for the Unity engine, which is not here.
namespace UnityEngine
{
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            System.Console.WriteLine("Sound: " + clip.name);
        }
    }
}
