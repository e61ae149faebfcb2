// Stand-in for NGUI's button widget: the player's click on it (OnClick, which the host's click
// sends) runs the callbacks in its onClick list.
using System.Collections.Generic;

public class UIButton : UnityEngine.MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    private void OnClick()
    {
        EventDelegate.Execute(onClick);
    }
}
