/*
 * Task-style service request answering with a LoginResponse and carrying a settable success flag.
 */
using Svelto.ServiceLayer;
using Svelto.Tasks;

internal interface IAsyncLoginRequest : IServiceRequest, IAbstractTask, ITask, IAnswerOnComplete<LoginResponse>
{
	bool IsSuccess();
	void SetSuccess(bool success);
}
