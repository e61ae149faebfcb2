using Svelto.ES.Legacy;
using Svelto.IoC;

/// <summary>
/// Main menu state for the test mode screen, with no top bar and only the Escape shortcut.
/// </summary>
internal class TestModeScreen : IComponent, IMainMenuState, ps
{
    [Inject]
    public PanelControllerService Settings { private get; set; }

    [Inject]
    public CommandFactory CommandBuilder { protected get; set; }

    [Inject]
    public lm ScreenController { private get; set; }

    [Inject]
    public vb PopupFlow { protected get; set; }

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

    public bool __nce612be7ecedbf384b08060c()
    {
        return false;
    }

    public bool __ncbdf6443cada662d05199901()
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

    public ViewStyle __nb751384fafa206f9ca3b2ced()
    {
        return ViewStyle.Default;
    }

    public bool IsInputBlocked()
    {
        return false;
    }

    /// <summary>
    /// Starts test mode only when the popup flow check passes; otherwise navigation is cancelled.
    /// </summary>
    public virtual cic GetNavigationModel()
    {
        if (this.PopupFlow.kgg())
        {
            this.StartTestMode();
            return cic.Handled;
        }
        return cic.Cancelled;
    }

    public bool __nffa608ed57e1584c22fe0c71()
    {
        return true;
    }

    /// <summary>
    /// Builds and runs the command that starts a test mode game with the given parameters.
    /// </summary>
    protected void StartTestMode()
    {
        bng parameters = new bng(StringTable2.GetString(302707930), false, GameModeType.TestMode);
        this.CommandBuilder.Build<avg>().Inject(parameters).Execute();
    }
}
