// Stand-in for the ZenFulcrum embedded browser: a page loaded into it becomes its address; no
// page is fetched, so a loaded address reports its load at once.
using System;

namespace ZenFulcrum.EmbeddedBrowser
{
    public sealed class JSONNode
    {
        private readonly string _json;

        public JSONNode(string json)
        {
            _json = json;
        }

        public string AsJSON
        {
            get { return _json; }
        }
    }

    public sealed class Browser : UnityEngine.MonoBehaviour
    {
        public event Action<JSONNode> onLoad = delegate { };
        public event Action<JSONNode> onFetchError = delegate { };
        public event Action<JSONNode> onCertError = delegate { };

        public string Url { get; private set; } = string.Empty;

        public void LoadURL(string url, bool force)
        {
            Url = url;
            onLoad(new JSONNode("{\"url\":\"" + url + "\"}"));
        }

        public void LoadHTML(string html, string url)
        {
            Url = url ?? "about:blank";
        }
    }
}
