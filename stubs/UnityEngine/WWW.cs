// Stand-in for UnityEngine.WWW, Unity's web request, and for the web servers it reaches: each
// address answers from the reply that a test or the example gives it in WWW.server (the posted
// text in, the reply text out, null for not found); an address with no reply fails as an
// unreachable host would.
// The answer is there at once; a routine that yields the request reads it on the next frame.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public sealed class WWW
    {
        public static readonly Dictionary<string, Func<string, string>> server = new Dictionary<string, Func<string, string>>();

        public WWW(string url, byte[] postData)
        {
            Func<string, string> reply;
            if (server.TryGetValue(url, out reply))
            {
                text = reply(Encoding.UTF8.GetString(postData));
                if (text == null)
                {
                    error = "404 Not Found";
                }
            }
            else
            {
                error = "Cannot resolve destination host";
            }
        }

        public bool isDone
        {
            get { return true; }
        }

        public string text { get; private set; }

        public string error { get; private set; }
    }
}
