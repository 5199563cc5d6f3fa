// Stand-in for the Unity engine, which is not here.
namespace UnityEngine.UI
{
    public class Image : Graphic
    {
    }
}
