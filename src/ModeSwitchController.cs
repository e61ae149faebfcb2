/*
 * Channel hub that forces free mode whenever it refreshes while active, and re-broadcasts label
 * events down the tree after a localization change. The localization subscription is added in
 * RegisterListeners and removed on framework destruction.
 */
using System;
using Svelto.IoC;

internal sealed class ModeSwitchController : ChannelHub
{
    InputProvider _inputProvider;
    ConnectionController _modeController;
    LocalizationChangeListener _broadcaster;

    public ModeSwitchController() : base(true)
    {
    }

    [Inject]
    internal InputProvider InputProvider
    {
        private get { return _inputProvider; }
        set { _inputProvider = value; }
    }

    [Inject]
    public ConnectionController ModeController
    {
        private get { return _modeController; }
        set { _modeController = value; }
    }

    [Inject]
    internal LocalizationChangeListener Broadcaster
    {
        private get { return _broadcaster; }
        set { _broadcaster = value; }
    }

    public override void RegisterListeners()
    {
        Broadcaster.OnLocalized += new Action(OnLocalized);
    }

    public override void OnFrameworkDestroyed()
    {
        base.OnFrameworkDestroyed();
        Broadcaster.OnLocalized -= new Action(OnLocalized);
    }

    protected override void OnRefresh()
    {
        base.OnRefresh();

        if (IsActive())
        {
            // Switches only when the mode is not already free, so repeated refreshes do not
            // trigger the switch again.
            EnsureFreeMode();
        }
    }

    public void EnsureFreeMode()
    {
        if (ModeController.GetMode() != Mode.Free)
        {
            ModeController.SwitchToFreeMode();
        }
    }

    void OnLocalized()
    {
        // Reset goes out before update, so labels are cleared and then refilled from Payload;
        // ResetLabels carries no payload.
        Root.DeepBroadcast(InputEventCodes.InputEventCode.ResetLabels, null);
        Root.DeepBroadcast(InputEventCodes.InputEventCode.UpdateLabels, Payload);
    }

    public override void ResetState()
    {
    }
}
