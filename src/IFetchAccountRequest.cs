/// <summary>
/// Service request with no parameter type and no declared answer.
/// </summary>
internal interface IFetchAccountRequest : Svelto.ServiceLayer.IServiceRequest
{
}
