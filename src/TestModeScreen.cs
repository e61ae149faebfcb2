/*
 * Main-menu state for test mode. It reports fixed screen settings: test-mode screen, off-screen
 * top bar, Esc-only shortcuts, not full screen, not a popup, and input not blocked. Navigating to
 * it starts a test-mode game when the popup flow allows it and otherwise cancels the navigation.
 */
using Svelto.ES.Legacy;
using Svelto.IoC;

internal class TestModeScreen : IComponent, IMainMenuState, ps
{
    [Inject]
    public PanelControllerService Settings { private get; set; }

    [Inject]
    public CommandFactory CommandBuilder { protected get; set; }

    [Inject]
    public lm ScreenController { private get; set; }

    [Inject]
    public PopupFlow PopupFlow { protected get; set; }

    public GuiScreens GetCurrentScreen()
    {
        return GuiScreens.TestMode;
    }

    public TopBarStyle GetTopBarStyle()
    {
        return TopBarStyle.OffScreen;
    }

    public ShortCutMode GetShortCutMode()
    {
        return ShortCutMode.OnlyEsc;
    }

    public bool IsFullScreen()
    {
        return false;
    }

    public bool IsPopup()
    {
        return false;
    }

    public void SetLoading(bool loading)
    {
    }

    public bool IsMenuOpen()
    {
        return false;
    }

    public ViewStyle GetViewStyle()
    {
        return ViewStyle.Default;
    }

    public bool IsInputBlocked()
    {
        return false;
    }

    public virtual NavigationModel GetNavigationModel()
    {
        // The game starts only when the popup flow allows it; otherwise the navigation is reported
        // as cancelled and nothing starts.
        if (this.PopupFlow.CanProceed())
        {
            this.StartTestMode();
            return NavigationModel.Handled;
        }
        return NavigationModel.Cancelled;
    }

    public bool Hide()
    {
        return true;
    }

    protected void StartTestMode()
    {
        // Builds a StartGameCommand, injects test-mode start parameters, and runs it at once.
        this.CommandBuilder.Build<StartGameCommand>().Inject(new GameStartParameters(StringTable2.GetString(302707930), false, GameModeType.TestMode)).Execute();
    }
}
