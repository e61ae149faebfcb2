// Stand-in for Rewired's players and controllers: player 0 with its mouse, the joysticks
// assigned to it and its controller maps. The host (the example or a test) puts in the
// elements, joysticks and maps that the hardware and the input configuration would give.
using System.Collections.Generic;

namespace Rewired
{
    public enum ControllerElementType
    {
        Axis,
        Button
    }

    public enum InputActionType
    {
        Axis,
        Button
    }

    public enum Pole
    {
        Positive,
        Negative
    }

    public sealed class ControllerElementIdentifier
    {
        public readonly string name;
        public readonly ControllerElementType elementType;

        public ControllerElementIdentifier(string name, ControllerElementType elementType)
        {
            this.name = name;
            this.elementType = elementType;
        }
    }

    public class Controller
    {
    }

    public class ControllerWithMap : Controller
    {
        public readonly List<ControllerElementIdentifier> ElementIdentifiers = new List<ControllerElementIdentifier>();
    }

    public class ControllerWithAxes : ControllerWithMap
    {
        /// <summary>The axis elements among the controller's elements.</summary>
        public IList<ControllerElementIdentifier> AxisElementIdentifiers
        {
            get { return ElementIdentifiers.FindAll(element => element.elementType == ControllerElementType.Axis); }
        }
    }

    public sealed class Mouse : ControllerWithAxes
    {
    }

    public sealed class Joystick : ControllerWithAxes
    {
    }

    public sealed class InputAction
    {
        public int id;
        public string descriptiveName;
        public InputActionType type;
    }

    public sealed class Player
    {
        public readonly ControllerHelper controllers = new ControllerHelper();

        public sealed class ControllerHelper
        {
            public readonly Mouse Mouse = new Mouse();
            public readonly List<Joystick> Joysticks = new List<Joystick>();
            public readonly MapHelper maps = new MapHelper();
        }

        public sealed class MapHelper
        {
            public readonly List<ControllerMap> all = new List<ControllerMap>();

            public ControllerMap GetFirstMapInCategory(ControllerType controllerType, int controllerId, string categoryName)
            {
                return all.Find(map => map.controllerType == controllerType && map.controllerId == controllerId && map.categoryName == categoryName);
            }
        }
    }

    public static class ReInput
    {
        public static readonly PlayerHelper players = new PlayerHelper();

        public sealed class PlayerHelper
        {
            private readonly Player _player = new Player();

            /// <summary>The game has one player, player 0; another id has none.</summary>
            public Player GetPlayer(int playerId)
            {
                return playerId == 0 ? _player : null;
            }
        }
    }
}
