// Stand-in for UnityEngine.Shader's global keywords: the shader variant switches that every
// material reads.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Shader
    {
        private static readonly HashSet<string> s_Keywords = new HashSet<string>();

        public static void EnableKeyword(string keyword)
        {
            s_Keywords.Add(keyword);
        }

        public static void DisableKeyword(string keyword)
        {
            s_Keywords.Remove(keyword);
        }
    }
}
