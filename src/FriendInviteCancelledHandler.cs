/*
 * Handles a cancelled friend invite. It reads the sender's name from the event and removes the
 * first outgoing entry with that name. It then dispatches the name together with a read-only view
 * of the outgoing list.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using SocialServiceLayer.Photon;

/// <summary>
/// Handles a FriendInviteCancelled message from the server.
/// </summary>
sealed class FriendInviteCancelledHandler : SocialEventHandler<SocialEventArgs>, IEventHandler, IDataEventListener<SocialEventArgs>, LogoutCompleted
{
    public FriendInviteCancelledHandler()
    {

    }
    
    public override SocialEventCode GetEventCode()
    {
        return SocialEventCode.FriendInviteCancelled;
    }
    
    protected override void OnEventReceived(EventData eventData)
    {
        // Throws if the parameters lack a user name or hold a non-string value under that key.
        string fromName = (string)eventData.Parameters[(byte)SocialParameterCode.UserName];
        // Find returns only the first match, so any other entries with the same name stay in the
        // list.
        Friend fromFriend = SocialNetworking.OutgoingList.Find(item =>
        {
            return item.Name == fromName;
        });
        
        if (fromFriend != null)
        {
            SocialNetworking.OutgoingList.Remove(fromFriend);
        }
        
        // Dispatched even when no entry matched. AsReadOnly wraps the live list and does not copy
        // it.
        _DispatchComplete(new SocialEventArgs(fromName, SocialNetworking.OutgoingList.AsReadOnly()));
    }
}
