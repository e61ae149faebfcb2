// Stand-in for the Fabric audio plug-in's manager: the scene object that holds the language its
// spoken sound events are played in.
using UnityEngine;

namespace Fabric
{
    public sealed class FabricManager : MonoBehaviour
    {
        public static FabricManager Instance { get; private set; }

        public string language { get; private set; }

        private void Awake()
        {
            Instance = this;
        }

        private void OnDestroy()
        {
            Instance = null;
        }

        public void SetLanguageByName(string name)
        {
            language = name;
        }
    }
}
