/// <summary>
/// Declares one generic factory method that returns a command of any type implementing ICommand and
/// having a parameterless constructor.
/// </summary>
internal interface CommandFactory
{

	TCommand Build<TCommand>() where TCommand : Svelto.Command.ICommand, new();

}
