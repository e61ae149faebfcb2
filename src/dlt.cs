/*
 * A service request interface whose completion answer is a string, as dltImplementation returns.
 */
using Svelto.ServiceLayer;

internal interface dlt : IServiceRequest, IAnswerOnComplete<string>
{
}
