using System.Collections.Generic;
using Svelto.ServiceLayer;

internal interface IRequestTag : IServiceRequest, IAnswerOnComplete<List<int>>
{
}
