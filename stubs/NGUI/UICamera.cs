// Stand-in for NGUI's event camera: the widget that has the focus and the one under the mouse
// (null for none).
public static class UICamera
{
    public static UnityEngine.GameObject selectedObject;
    public static UnityEngine.GameObject hoveredObject;
}
