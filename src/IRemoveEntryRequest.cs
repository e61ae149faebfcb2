using Svelto.ServiceLayer;

/// <summary>
/// Removes a customization on the server.
/// </summary>
internal interface IRemoveEntryRequest : IServiceRequest<CustomizationRequest>, IAnswerOnComplete<bool>
{
}
