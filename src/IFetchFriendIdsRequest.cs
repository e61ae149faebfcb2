/*
 * Service request taking no parameter, answering with a List<int> on completion.
 */
using System.Collections.Generic;
using Svelto.ServiceLayer;

internal interface IFetchFriendIdsRequest : IServiceRequest, IAnswerOnComplete<List<int>>
{
}
