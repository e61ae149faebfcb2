/// <summary>
/// An event that a view dispatches to its presenter: its code and the item it concerns.
/// </summary>
internal sealed class InputEventCodes
{
    internal enum InputEventCode
    {
        ItemSelected,
        NoneSelected,
        Populate,
        Disable,
        Enable,
        ResetLabels,
        UpdateLabels
    }

    private readonly InputEventCode _code;
    private readonly object _payload;

    public InputEventCodes(InputEventCode code, object payload)
    {
        _code = code;
        _payload = payload;
    }

    public InputEventCode GetCode()
    {
        return _code;
    }

    public ObservableItem GetItem()
    {
        return (ObservableItem)_payload;
    }
}
