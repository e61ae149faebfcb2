// Stand-in for NGUI's event camera: the widget that has the focus and the one under the mouse
// (null for none), and the host's click on a widget, which NGUI sends as OnClick to the scripts
// of the object under the mouse.
using UnityEngine;

public static class UICamera
{
    public static GameObject selectedObject;
    public static GameObject hoveredObject;

    /// <summary>The player clicks the widget on this object.</summary>
    public static void Click(GameObject target)
    {
        hoveredObject = target;
        selectedObject = target;
        foreach (Component component in target.components.ToArray())
        {
            if (component is MonoBehaviour behaviour && !behaviour.destroyed && behaviour.isActiveAndEnabled)
            {
                FrameLoop.Send(behaviour, "OnClick");
            }
        }
    }
}
