// Stand-in for the Fabric audio plug-in: its event manager plays the sound events posted to it
// (here it keeps them, as no audio is played) and its manager holds the spoken language.
using System.Collections.Generic;

namespace Fabric
{
    public enum EventAction
    {
        PlaySound
    }

    public sealed class EventManager
    {
        public static readonly EventManager Instance = new EventManager();

        public readonly List<string> postedEvents = new List<string>();

        public bool PostEvent(string eventName, EventAction action, object parameter, UnityEngine.GameObject source)
        {
            postedEvents.Add(eventName);
            return true;
        }
    }

    public sealed class FabricManager
    {
        public static readonly FabricManager Instance = new FabricManager();

        public string language { get; private set; }

        public void SetLanguageByName(string name)
        {
            language = name;
        }
    }
}
