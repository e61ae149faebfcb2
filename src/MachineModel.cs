/// <summary>
/// A sealed class with no members, so an instance carries no state.
/// </summary>
internal sealed class MachineModel
{
}
