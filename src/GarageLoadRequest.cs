using Svelto.ServiceLayer;

/// <summary>
/// Loads the garage slot it is given.
/// </summary>
internal interface GarageLoadRequest : IServiceRequest<uint>
{
}
