// Stand-in for NGUI's text input widget: whether it has the keyboard focus.
public class UIInput : UnityEngine.MonoBehaviour
{
    public bool isSelected { get; set; }
}
