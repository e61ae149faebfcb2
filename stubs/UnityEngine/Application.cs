// Stand-in for UnityEngine.Application and Random. The player runs as a standalone program, not
// a web player, so it has no page URL; its data folder lies beside the program.
namespace UnityEngine
{
    public static class Application
    {
        public static string absoluteURL
        {
            get { return string.Empty; }
        }

        public static bool isWebPlayer
        {
            get { return false; }
        }

        public static string dataPath
        {
            get { return System.AppContext.BaseDirectory.TrimEnd('/', '\\') + "/Data"; }
        }

        /// <summary>The player has no browser here: the page it would open is written to the log.</summary>
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }
    }

    public static class Random
    {
        private static readonly System.Random _random = new System.Random();

        /// <summary>The upper bound is exclusive.</summary>
        public static int Range(int min, int max)
        {
            return min < max ? _random.Next(min, max) : min;
        }

        public static float Range(float min, float max)
        {
            return min + (float)_random.NextDouble() * (max - min);
        }
    }
}
