internal interface IToggleListeners
{
    /// <summary>
    /// Listeners receive an int and a bool; removal takes the same delegate type.
    /// </summary>
    void AddToggleListener(System.Action<int, bool> p0);

    void RemoveToggleListener(System.Action<int, bool> p0);
}
