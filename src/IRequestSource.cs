/// <summary>
/// Returns a RequestData value through one parameterless getter.
/// </summary>
internal interface IRequestSource
{
	RequestData GetRequest();
}
