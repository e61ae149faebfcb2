/// <summary>
/// Exposes a read-only InputWrapper property named machineControl.
/// </summary>
internal interface IMachineControlSource
{
	InputWrapper machineControl { get; }
}
