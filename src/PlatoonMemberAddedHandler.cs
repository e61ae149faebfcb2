/*
 * Handles the platoon-member-added social event. It reads the member data from the event
 * parameters and adds it to the player info. It then recalculates the platoon and publishes a
 * clone of the updated player info as a friend model change.
 */
using ExitGames.Client.Photon;
using SocialServiceLayer.Photon;

    sealed class PlatoonMemberAddedHandler : SocialEventHandlerBase, IPlatoonHandler, IEventHandler, IEventSource
    {
        public override SocialEventCode GetEventCode()
        {
            return SocialEventCode.PlatoonMemberAdded;
        }

        protected override void OnEventReceived(EventData photonEvent)
        {
            var memberData = EnumDictionaryExtensions.GetEnumEntry<PlatoonMemberData>(photonEvent.Parameters, SocialParameterCode.PlatoonMember);
            PlayerInfo.Instance.AddPlatoonMember(memberData);
            RecalculatePlatoon();
            SocialEventHub.Instance().Publish<FriendModelChanged, FriendModelData>((FriendModelData)PlayerInfo.Instance.Clone());
        }
    }
