/// <summary>
/// Service request that answers with fy on completion and is started by Execute.
/// </summary>
internal interface IStatsAnswerRequest : Svelto.ServiceLayer.IServiceRequest, Svelto.ServiceLayer.IAnswerOnComplete<fy>
{

	void Execute();

}
