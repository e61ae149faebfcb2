/// <summary>
/// Declares no members, so default(CubeState) is the unnamed integer zero.
/// </summary>
internal enum CubeState
{
}
