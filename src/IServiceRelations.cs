using Svelto.ServiceLayer;

/// <summary>
/// A request factory: makes the request class related to the asked interface.
/// </summary>
internal interface IServiceRelations : IServiceRequestFactory
{
}
