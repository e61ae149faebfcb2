/// <summary>
/// Adds or removes listeners that take an int and a bool.
/// </summary>
internal interface IToggleListeners
{
    void AddToggleListener(System.Action<int, bool> listener);

    void RemoveToggleListener(System.Action<int, bool> listener);
}
