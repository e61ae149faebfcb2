/*
 * Service-layer request answered with a ServiceAnswer on completion, carrying a success flag.
 */
using Svelto.ServiceLayer;

interface IAsyncRequest : IServiceRequest, IAnswerOnComplete<ServiceAnswer>
{
    bool GetSucceeded();
    void SetSucceeded(bool value);
}
