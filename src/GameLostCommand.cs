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
    internal doj MatchService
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
    internal LoadingIndicator CameraController
    {
        private get
        {
            return this.cameraController;
        }

        set
        {
            this.cameraController = value;
        }
    }

    [Inject]
    internal wf GameStateService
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
    private doj matchService;
    private LoadingIndicator cameraController;
    private wf gameStateService;
    private ScreenStateService inputModeService;
    private InputManager inputController;
    private HudService hudController;

    public ICommand Inject(object value)
    {
        // A payload of the wrong type leaves commandData null, and Execute then throws.
        this.commandData = (value as GameEndStateMessage);
        return this;
    }

    /// <summary>
    /// Marks the game lost, hides the HUD, switches to escape-only shortcuts and disables input
    /// before asking the match service, using the command data, to continue. The follow-up command
    /// runs only when that callback fires.
    /// </summary>
    public void Execute()
    {
        this.GameStateService.kqq(Simulation.GameStateResult.Lost);
        this.HudController.ShowHud(false);
        this.CameraController.Hide();
        this.InputModeService.SetShortCutMode(ShortCutMode.OnlyEsc);
        this.InputController.akxr = false;
        this.MatchService.ajyd(this.commandData.puj, delegate()
        {
            this.GameFactory.Build<ResetAndShowCommand>().Execute();
        });
    }

    private GameEndStateMessage commandData;
}
