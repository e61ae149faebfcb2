/// <summary>
/// Component and input listener that sets a BSMode and has add and remove methods for BSMode
/// listeners.
/// </summary>
internal interface IBSModeController : Svelto.ES.Legacy.IComponent, IInputListener
{
    void AddModeListener(System.Action<BSMode> listener);
    
    void RemoveModeListener(System.Action<BSMode> listener);
    
    void SetMode(BSMode mode);
}
