/*
 * Service request typed with int that answers with an IntRequestResult on completion and runs
 * through Execute.
 */
using Svelto.ServiceLayer;

internal interface IAnswerableIntRequest : IServiceRequest, IServiceRequest<int>, IAnswerOnComplete<IntRequestResult>
{
	void Execute();
}
