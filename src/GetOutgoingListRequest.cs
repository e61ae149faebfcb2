/*
 * A service request taking FriendListData as its parameter, with no declared answer.
 */
using Svelto.ServiceLayer;

internal interface GetOutgoingListRequest : IServiceRequest<FriendListData>
{
}
