// Stand-in for the Fabric audio plug-in's event manager: the scene object that plays and stops
// the named sound events on game objects and takes their parameters. No sound is played; it
// keeps which events are active and the last value of each parameter.
using System.Collections.Generic;
using UnityEngine;

namespace Fabric
{
    public enum EventAction
    {
        PlaySound,
        StopSound
    }

    public sealed class EventManager : MonoBehaviour
    {
        private readonly HashSet<KeyValuePair<string, GameObject>> _active = new HashSet<KeyValuePair<string, GameObject>>();
        private readonly Dictionary<string, float> _parameters = new Dictionary<string, float>();

        public static EventManager Instance { get; private set; }

        private void Awake()
        {
            Instance = this;
        }

        private void OnDestroy()
        {
            Instance = null;
        }

        public bool PostEvent(string eventName, EventAction eventAction, object parameter, GameObject parentGameObject)
        {
            KeyValuePair<string, GameObject> sound = new KeyValuePair<string, GameObject>(eventName, parentGameObject);
            if (eventAction == EventAction.PlaySound)
            {
                return _active.Add(sound);
            }
            return _active.Remove(sound);
        }

        /// <summary>An event that plays on no particular object.</summary>
        public bool PostEvent(string eventName, EventAction eventAction)
        {
            return PostEvent(eventName, eventAction, null, null);
        }

        public bool PostEvent(string eventName, EventAction eventAction, GameObject parentGameObject)
        {
            return PostEvent(eventName, eventAction, null, parentGameObject);
        }

        public bool IsEventActive(string eventName, GameObject parentGameObject)
        {
            return _active.Contains(new KeyValuePair<string, GameObject>(eventName, parentGameObject));
        }

        public void SetParameter(string eventName, string parameterName, float value, GameObject parentGameObject)
        {
            _parameters[eventName + "/" + parameterName] = value;
        }
    }
}
