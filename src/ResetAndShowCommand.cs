/*
 * Forces the rewards session to stop and then shows the match end panel, so the stop always
 * happens before the panel appears.
 */
using Svelto.Command;
using Svelto.Context;
using Svelto.IoC;

internal sealed class ResetAndShowCommand : ICommand
{
	[Inject]
	public TeamBaseRewardsController SessionManager { private get; set; }

	[Inject]
	public PanelControllerService PanelController { private get; set; }

	public void Execute()
	{
		SessionManager.OnStopForced();
		PanelController.ShowMatchEndPanel(true);
	}
}
