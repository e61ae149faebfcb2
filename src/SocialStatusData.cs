/// <summary>
/// A social alert's data.
/// </summary>
internal sealed class SocialStatusData
{
}
