using Simulation.Hardware.Weapons;
using Svelto.Command;
using Svelto.IoC;

internal sealed class TargetSelectionCommand : ICommand, Svelto.Command.Dispatcher.IInjectableCommand, IInjectableCommand<object>
{
	private SurrenderDeclinedMessage _message;

	[Inject]
	internal TargetRegistry TargetingService { private get; set; }

	[Inject]
	internal CooldownService Cooldowns { private get; set; }

	public ICommand Inject(object dependency)
	{
		// The "as" cast yields null for any other type, and Execute then throws on the first field
		// access, so Inject must be given a SurrenderDeclinedMessage.
		_message = dependency as SurrenderDeclinedMessage;
		return this;
	}

	public void Execute()
	{
		// Whether the target is a player picks which of the two cooldown values is applied to the
		// same entry.
		if (TargetingService.IsTargetOfType(TargetType.Player, _message.playerId))
		{
			Cooldowns.StartCooldown(_message.cooldownKey, Cooldowns.GetPlayerCooldown());
		}
		else
		{
			Cooldowns.StartCooldown(_message.cooldownKey, Cooldowns.GetOtherCooldown());
		}
	}
}
