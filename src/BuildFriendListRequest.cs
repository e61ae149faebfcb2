/*
 * A service request whose answer on completion is a FriendListData, as parsed by
 * BuildFriendListRequestImplementation.
 */
using Svelto.ServiceLayer;

internal interface BuildFriendListRequest : IServiceRequest, IAnswerOnComplete<FriendListData>
{
}
