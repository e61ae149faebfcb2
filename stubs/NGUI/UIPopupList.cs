// Stand-in for NGUI's drop-down list widget: it holds its entries with their data, shows the
// picked entry as its value and calls its onChange delegates when the pick changes (a pick by
// the player sets the value).
using System.Collections.Generic;

public class UIPopupList : UnityEngine.MonoBehaviour
{
    public List<string> items = new List<string>();
    public List<object> itemData = new List<object>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    private string _value;

    public string value
    {
        get { return _value; }
        set
        {
            if (_value != value)
            {
                _value = value;
                EventDelegate.Execute(onChange);
            }
        }
    }

    /// <summary>The data of the picked entry; null when the value names no entry.</summary>
    public object data
    {
        get
        {
            int index = items.IndexOf(_value);
            return index < 0 ? null : itemData[index];
        }
    }

    public void Clear()
    {
        items.Clear();
        itemData.Clear();
    }

    public void AddItem(string text, object data)
    {
        items.Add(text);
        itemData.Add(data);
    }
}
