// Stand-in for NGUI's drop-down list widget: its options and the one selected, which the
// player's pick (set by the host) changes.
using System.Collections.Generic;

public class UIPopupList : UnityEngine.MonoBehaviour
{
    public List<string> items = new List<string>();
    public string value;
}
