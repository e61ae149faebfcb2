/*
 * Command that takes settings through Inject, which returns the command itself so Execute can be
 * chained. It then applies the settings to the report service, validates the session, requests the
 * protonium cap into garage statistics, and sends the session ID.
 */
using Svelto.ServiceLayer;

internal sealed class ServiceRequestCommand : Svelto.Command.ICommand, Svelto.Command.IInjectableCommand<CommandSettings>
{
	private CommandSettings settings;

	[Svelto.IoC.Inject]
	internal PanelControllerService ReportService { private get; set; }

	[Svelto.IoC.Inject]
	internal IServiceRelations RequestFactory { private get; set; }

	[Svelto.IoC.Inject]
	internal CappingManager SessionService { private get; set; }

	[Svelto.IoC.Inject]
	internal AuthenticationService IdentityProvider { private get; set; }

	[Svelto.IoC.Inject]
	internal AntiCheatClient StatusSender { private get; set; }
	
	public Svelto.Command.ICommand Inject(CommandSettings settings)
	{
		this.settings = settings;
		return this;
	}
	
	public void Execute()
	{
		ReportService.ApplySettings(settings);
		
		SessionService.Validate();

		// The answer callback records the cap value only when the cap is enabled and one is
		// present. It always records whether the cap is active.
		this.RequestFactory.Create<SetProtoniumCapRequest>().SetAnswer(new ServiceAnswer<FriendModelData>((value) =>
		    {
	    		if(value.IsEnabled() && value.HasCap())
	    			GarageStatistics.SetCap(value.GetCap());
	
				GarageStatistics.SetCapActive(value.IsEnabled());
		    }
		)).Execute();

		// The session ID comes from the injected identity provider and goes to the status sender
		// after the cap request is issued.
		StatusSender.SendSessionId(IdentityProvider.GetSessionId());
	}
}
