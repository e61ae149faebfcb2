/// <summary>
/// Drives a popup list that picks one item from an item source or no item. PopulateList fills the
/// list with a leading no-selection entry followed by every item. SubmitSelection turns the list's
/// current choice into an ItemSelected or NoneSelected event dispatched through the view.
/// HandleEvent reacts to incoming events by updating the shown value, refilling the list, or
/// enabling and disabling the list. Bind must run before any other call, since every method reads
/// the view; until SetFilter supplies a source, Populate does nothing.
/// </summary>
internal sealed class ChatFilterPresenter
{
    private IItemList _filterSource;
    private ChatFilterView _view;

    internal void Bind(ChatFilterView view)
    {
        this._view = view;
    }

    private ChatFilterView GetView()
    {
        return this._view;
    }

    public void SetFilter(IItemList filterSource)
    {
        this._filterSource = filterSource;
    }

    public void HandleEvent(InputEventCodes inputEvent)
    {
        switch (inputEvent.GetCode())
        {
            case InputEventCodes.InputEventCode.ItemSelected:
                // The shown value uses the same formatting as the list entries, so private items
                // appear wrapped in the same format string.
                this.GetView().popupList.value = FormatName(inputEvent.GetItem());
                break;
            case InputEventCodes.InputEventCode.NoneSelected:
                // Shows the localized no-selection text, looked up by the same key as the leading
                // entry added in PopulateList.
                this.GetView().popupList.value = Localization.Get(StringTable2.GetString(302671789));
                break;
            case InputEventCodes.InputEventCode.Populate:
                this.PopulateList();
                break;
            case InputEventCodes.InputEventCode.Disable:
                this.GetView().popupList.enabled = false;
                break;
            case InputEventCodes.InputEventCode.Enable:
                this.GetView().popupList.enabled = true;
                break;
        }
    }

    internal void SubmitSelection()
    {
        // data is the object stored with the chosen entry; the leading entry is stored with null,
        // so choosing it dispatches NoneSelected.
        object selected = this.GetView().popupList.data;
        if (selected == null)
        {
            this.GetView().Dispatch(InputEventCodes.InputEventCode.NoneSelected, null);
        }
        else
        {
            ObservableItem item = (ObservableItem)selected;
            this.GetView().Dispatch(InputEventCodes.InputEventCode.ItemSelected, item);
        }
    }

    private void PopulateList()
    {
        if (this._filterSource == null)
        {
            return;
        }
        // The selection is read before Clear so the label can keep showing the previously chosen
        // item after the list is rebuilt.
        object selected = this.GetView().popupList.data;
        this.GetView().popupList.Clear();
        this.GetView().popupList.AddItem(StringTableBase<StringTable>.Instance.GetString(StringTable2.GetString(302671789)), null);
        for (int i = 0; i < this._filterSource.GetCount(); i++)
        {
            ObservableItem item = this._filterSource.GetItem<ObservableItem>(i);
            this.GetView().popupList.AddItem(FormatName(item), item);
        }
        UILabel label = this.GetView().popupListLabel;
        string labelText;
        if (selected == null)
        {
            // items[0] is the no-selection entry added first above.
            labelText = this.GetView().popupList.items[0];
        }
        else
        {
            labelText = FormatName((ObservableItem)selected);
        }
        label.text = labelText;
    }

    private static string FormatName(ObservableItem item)
    {
        string name;
        // Private items have their name wrapped by a format string; any other visibility shows the
        // bare name.
        if (item.GetProfile() == Visibility.Private)
        {
            name = string.Format(StringTable2.GetString(302671800), item.GetName());
        }
        else
        {
            name = item.GetName();
        }
        return name;
    }
}
