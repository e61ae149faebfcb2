/// <summary>
/// Declares nothing, so an instance carries no data for its caller.
/// </summary>
internal sealed class DataResponse
{
}
