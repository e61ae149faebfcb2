// Stand-in for Svelto.Factories: the factory contract that builds GameObjects for the game, and
// a factory that builds a copy of the prefab registered under a name.
using System.Collections.Generic;
using UnityEngine;

namespace Svelto.Factories
{
    public interface IGameObjectFactory
    {
        GameObject Build(string prefabName);
    }

    public class GameObjectFactory : IGameObjectFactory
    {
        private readonly Dictionary<string, GameObject> _prefabs = new Dictionary<string, GameObject>();

        public void RegisterPrefab(GameObject prefab, string prefabName)
        {
            _prefabs[prefabName] = prefab;
        }

        public GameObject Build(string prefabName)
        {
            return Object.Instantiate(_prefabs[prefabName]);
        }
    }
}
