// Stand-in for NGUI's text label widget.
public class UILabel : UnityEngine.MonoBehaviour
{
    public string text { get; set; }
}
