// Stand-in for NGUI's event camera: the widget that has the focus (null for none).
public static class UICamera
{
    public static UnityEngine.GameObject selectedObject;
}
