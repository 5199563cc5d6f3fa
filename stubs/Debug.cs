// Stand-in for the Unity engine, which is not here.
namespace UnityEngine
{
    public static class Debug
    {
        public static void LogWarning(object message)
        {
            System.Console.WriteLine("Warning: " + message);
        }
    }
}
