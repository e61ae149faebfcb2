/*
 * Declares the cap request as a service request answered with FriendModelData.
 */
using Svelto.ServiceLayer;

internal interface SetProtoniumCapRequest : IServiceRequest, IAnswerOnComplete<FriendModelData>
{
}
