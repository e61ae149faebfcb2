// Stand-in for the Rewired input plug-in's controller and mapping types.
using System.Collections.Generic;

namespace Rewired
{
    public enum ControllerType
    {
        Keyboard,
        Mouse,
        Joystick
    }

    /// <summary>The element maps of one controller in one map category.</summary>
    public class ControllerMap
    {
        public ControllerType controllerType;
        public int controllerId;
        public string categoryName;
        public readonly List<ActionElementMap> elementMaps = new List<ActionElementMap>();

        public IEnumerable<ActionElementMap> GetElementMapsWithAction(int actionId)
        {
            return elementMaps.FindAll(map => map.actionId == actionId);
        }
    }

    /// <summary>Binds one controller element to an action.</summary>
    public sealed class ActionElementMap
    {
        public int actionId;
    }
}
