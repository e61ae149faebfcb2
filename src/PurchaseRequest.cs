using Svelto.ServiceLayer;

/// <summary>
/// Buys one more garage slot.
/// </summary>
internal interface PurchaseRequest : IServiceRequest, IAnswerOnComplete<PurchaseAnswer>
{
}
