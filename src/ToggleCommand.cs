using Svelto.Command;
using Svelto.IoC;

/// <summary>
/// Passes the injected flag on as the ready state.
/// </summary>
sealed class ToggleCommand : ICommand, IInjectableCommand<bool>
{
    private bool _value;

    [Inject]
    internal MatchmakingController ToggleService { private get; set; }

    public void Execute()
    {
        // The injected flag is passed through unchanged. If Inject was never called, false is
        // sent.
        ToggleService.SetReadyState(_value);
    }

    public ICommand Inject(bool value)
    {
        _value = value;
        // Returning this allows a command to be injected and executed in one chain.
        return this;
    }
}
