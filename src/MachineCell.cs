internal sealed class MachineCell
{
}
