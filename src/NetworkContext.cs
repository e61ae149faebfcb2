using System.Collections.Generic;
using Svelto.Command;

internal sealed class NetworkContext : INetworkContext
{
	private readonly Dictionary<object, List<ICommand>> _commands = new Dictionary<object, List<ICommand>>();

	public void Add<TEvent>(TEvent networkEvent, ICommand command)
	{
		List<ICommand> commands;
		if (!_commands.TryGetValue(networkEvent, out commands))
		{
			commands = new List<ICommand>();
			_commands.Add(networkEvent, commands);
		}
		commands.Add(command);
	}

	/// <summary>
	/// Runs the commands added for the event in the order they were added.
	/// </summary>
	public void Broadcast<TEvent>(TEvent networkEvent)
	{
		List<ICommand> commands;
		if (_commands.TryGetValue(networkEvent, out commands))
		{
			foreach (ICommand command in commands.ToArray())
			{
				command.Execute();
			}
		}
	}
}
