// Stand-in for UnityEngine.PlayerPrefs: the player's saved settings, kept for the run.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> _ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            _ints[key] = value;
        }

        /// <summary>0 for a key that was never set.</summary>
        public static int GetInt(string key)
        {
            int value;
            _ints.TryGetValue(key, out value);
            return value;
        }
    }
}
