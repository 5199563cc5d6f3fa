// Stand-in for the Unity engine, which is not here.
// The speaker prints the name of the clip that plays.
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
