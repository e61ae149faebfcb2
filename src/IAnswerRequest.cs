/// <summary>
/// Service request that answers with nr on completion and is started through Execute.
/// </summary>
internal interface IAnswerRequest : Svelto.ServiceLayer.IServiceRequest, Svelto.ServiceLayer.IAnswerOnComplete<nr>
{

	void Execute();

}
