/// <summary>
/// Single Refresh method with no arguments or result.
/// </summary>
internal interface IRefreshable
{

	void Refresh() ;

}
