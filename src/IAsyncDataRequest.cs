/*
 * Task-style service request typed with uint? that answers with a DataResponse and runs through
 * Execute.
 */
using Svelto.ServiceLayer;
using Svelto.Tasks;

internal interface IAsyncDataRequest : IServiceRequest, IAbstractTask, ITask, IAnswerOnComplete<DataResponse>, IServiceRequest<uint?>
{
	void Execute();
}
