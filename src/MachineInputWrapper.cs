/// <summary>
/// The input that drives a machine, on the machine's object.
/// </summary>
internal sealed class MachineInputWrapper : InputWrapper
{
}
