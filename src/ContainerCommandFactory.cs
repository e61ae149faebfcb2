using Svelto.Command;
using Svelto.IoC;

/// <summary>
/// Builds each command new through the container, so that its [Inject] properties are filled.
/// </summary>
internal sealed class ContainerCommandFactory : CommandFactory
{
	[Inject]
	internal IContainer container { private get; set; }

	public TCommand Build<TCommand>() where TCommand : ICommand, new()
	{
		return container.Inject(new TCommand());
	}
}
