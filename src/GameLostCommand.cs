/*
 * Handles a lost game. Inject stores the payload as a GameEndStateMessage. Execute then records
 * the Lost result, hides the HUD and the loading indicator, limits shortcuts to OnlyEsc and
 * switches input off, and only then asks the active match to close with the payload's end state.
 * Every service arrives through the [Inject] setters, whose getters are private, so the container
 * must fill them before Execute runs. The close callback builds ResetAndShowCommand from the
 * injected factory and runs it, so no reset happens until the match calls back.
 */
using Svelto.Command;
using Svelto.Command.Dispatcher;
using Svelto.IoC;

internal sealed class GameLostCommand : ICommand, IInjectableCommand, IInjectableCommand<object>
{
    [Inject]
    internal CommandFactory GameFactory
    {
        private get
        {
            return this.gameFactory;
        }

        set
        {
            this.gameFactory = value;
        }
    }

    [Inject]
    internal ActiveMatch MatchService
    {
        private get
        {
            return this.matchService;
        }

        set
        {
            this.matchService = value;
        }
    }

    [Inject]
    internal LoadingIndicator LoadingIndicator
    {
        private get
        {
            return this.loadingIndicator;
        }

        set
        {
            this.loadingIndicator = value;
        }
    }

    [Inject]
    internal GameState GameStateService
    {
        private get
        {
            return this.gameStateService;
        }

        set
        {
            this.gameStateService = value;
        }
    }

    [Inject]
    internal ScreenStateService InputModeService
    {
        private get
        {
            return this.inputModeService;
        }

        set
        {
            this.inputModeService = value;
        }
    }

    [Inject]
    internal InputManager InputController
    {
        private get
        {
            return this.inputController;
        }

        set
        {
            this.inputController = value;
        }
    }

    [Inject]
    internal HudService HudController
    {
        private get
        {
            return this.hudController;
        }

        set
        {
            this.hudController = value;
        }
    }

    private CommandFactory gameFactory;
    private ActiveMatch matchService;
    private LoadingIndicator loadingIndicator;
    private GameState gameStateService;
    private ScreenStateService inputModeService;
    private InputManager inputController;
    private HudService hudController;

    public ICommand Inject(object value)
    {
        // The as-cast leaves commandData null for any payload that is not a GameEndStateMessage,
        // and Execute reads endState from it without a check, so Inject must get that type before
        // Execute is called.
        this.commandData = (value as GameEndStateMessage);
        return this;
    }

    public void Execute()
    {
        this.GameStateService.SetResult(Simulation.GameStateResult.Lost);
        this.HudController.ShowHud(false);
        this.LoadingIndicator.Hide();
        this.InputModeService.SetShortCutMode(ShortCutMode.OnlyEsc);
        this.InputController.InputEnabled = false;
        // Game state, HUD and input are changed before Close is called, so they are already in
        // place whatever Close does before it invokes the callback.
        this.MatchService.Close(this.commandData.endState, delegate()
        {
            this.GameFactory.Build<ResetAndShowCommand>().Execute();
        });
    }

    private GameEndStateMessage commandData;
}
