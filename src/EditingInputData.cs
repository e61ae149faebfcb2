/// <summary>
/// Declares no members, so instances hold no editing state of their own.
/// </summary>
internal sealed class EditingInputData
{
}
