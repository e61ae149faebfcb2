// Stand-in for UnityEngine.Input: the named axes, and the named buttons and the mouse buttons
// pressed this frame. The host (the example or a test) sets them, as the player's keys and mouse
// would.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        private static readonly Dictionary<string, float> _axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName)
        {
            float value;
            return _axes.TryGetValue(axisName, out value) ? value : 0f;
        }

        public static void SetAxis(string axisName, float value)
        {
            _axes[axisName] = value;
        }

        private static readonly HashSet<string> _buttonsDown = new HashSet<string>();

        public static bool GetButtonDown(string buttonName)
        {
            return _buttonsDown.Contains(buttonName);
        }

        public static void SetButtonDown(string buttonName, bool down)
        {
            Press(_buttonsDown, buttonName, down);
        }

        private static readonly HashSet<int> _mouseButtonsDown = new HashSet<int>();

        public static bool GetMouseButtonDown(int button)
        {
            return _mouseButtonsDown.Contains(button);
        }

        public static void SetMouseButtonDown(int button, bool down)
        {
            Press(_mouseButtonsDown, button, down);
        }

        private static void Press<T>(HashSet<T> pressed, T button, bool down)
        {
            if (down)
            {
                pressed.Add(button);
            }
            else
            {
                pressed.Remove(button);
            }
        }
    }
}
