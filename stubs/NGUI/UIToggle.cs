// Stand-in for NGUI's checkbox widget: whether it is ticked, which the player's click (set by
// the host) changes.
public class UIToggle : UnityEngine.MonoBehaviour
{
    public bool value;
}
