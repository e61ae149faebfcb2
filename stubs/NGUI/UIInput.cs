// Stand-in for NGUI's text input widget: whether it has the keyboard focus, the text typed into
// it, and the delegates it runs when the player presses Enter.
using System.Collections.Generic;

public class UIInput : UnityEngine.MonoBehaviour
{
    public List<EventDelegate> onSubmit = new List<EventDelegate>();

    public bool isSelected { get; set; }

    public string value { get; set; } = string.Empty;

    /// <summary>The player presses Enter in the field.</summary>
    public void Submit()
    {
        EventDelegate.Execute(onSubmit);
    }
}
