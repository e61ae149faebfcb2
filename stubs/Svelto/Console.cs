// Stand-in for Svelto's Utility.Console: the framework's log, handed to Unity's Debug log.
namespace Utility
{
    public static class Console
    {
        public static void Log(string txt)
        {
            UnityEngine.Debug.Log(txt);
        }

        public static void LogWarning(string txt)
        {
            UnityEngine.Debug.LogWarning(txt);
        }

        public static void LogError(string txt, bool showLogOnScreen)
        {
            UnityEngine.Debug.LogError(txt);
        }

        public static void LogException(System.Exception e)
        {
            UnityEngine.Debug.LogException(e);
        }
    }
}
