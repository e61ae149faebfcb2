/// <summary>
/// Service request that answers with cne on completion and is started by Execute.
/// </summary>
internal interface IStatsRequest : Svelto.ServiceLayer.IServiceRequest, Svelto.ServiceLayer.IAnswerOnComplete<cne>
{

	void Execute();

}
