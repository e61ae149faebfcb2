/*
 * Pairs each service request type with the concrete class the factory makes for it, all registered
 * in the constructor. When a relation has a third type argument, that type is the argument passed
 * at creation. For example, the server time request is registered with bool, and SessionConnector
 * creates it with Create and a bool value.
 */
using System.Collections.Generic;
using LobbyServiceLayer;
using Services.Web.Photon;
using Svelto.ServiceLayer;

    internal sealed class ServiceRelationsFactory : ServiceRequestFactory, IServiceRequestFactory, IServiceRelations
    {
        public ServiceRelationsFactory()
        {
            // Registered with only two type arguments, so no argument type is declared for this
            // request.
            AddRelation<ISocialRequest01, SocialRequest01>();
            AddRelation<ISocialRequest02, SocialRequest02, string>();
            // This request and the four after it, accept, decline, resend invite, remove friend
            // and invite to party, each take a string.
            AddRelation<AcceptInviteRequest, AcceptInviteRequestImplementation, string>();
            AddRelation<DeclineInviteRequest, DeclineInviteRequestImplementation, string>();
            AddRelation<ResendInviteRequest, ResendInviteRequestImplementation, string>();
            AddRelation<RemoveFriendRequest, RemoveFriendRequestImplementation, string>();
            AddRelation<InviteToPartyRequest, InviteToPartyRequestImplementation, string>();
            AddRelation<ISocialRequest07, SocialRequest07>();
            AddRelation<ISocialRequest08, SocialRequest08>();
            AddRelation<ISocialRequest09, SocialRequest09>();
            AddRelation<ISocialRequest10, SocialRequest10, string>();
            AddRelation<ISocialRequest11, SocialRequest11, string>();
            AddRelation<ISocialRequest12, SocialRequest12>();
            // This request is registered with its own data type as its argument, as are several
            // below.
            AddRelation<ISocialRequest13, SocialRequest13, SocialRequest13Data>();
            AddRelation<ISocialRequest14, SocialRequest14>();
            AddRelation<ISocialRequest15, SocialRequest15>();
            AddRelation<ISocialRequest16, SocialRequest16>();
            // Takes a dictionary from string keys to object values.
            AddRelation<ISocialRequest17, SocialRequest17, Dictionary<string, object>>();
            // ClanInfo is named with its SocialServiceLayer namespace here.
            AddRelation<ISocialRequest18, SocialRequest18, SocialServiceLayer.ClanInfo>();
            AddRelation<ISocialRequest19, SocialRequest19, SocialRequest19Data>();
            AddRelation<ISocialRequest20, SocialRequest20, string>();
            // The async login request is registered without an argument type.
            AddRelation<IAsyncLoginRequest, AsyncLoginRequest>();
            AddRelation<ISocialRequest22, SocialRequest22, string>();
            AddRelation<ISocialRequest23, SocialRequest23, string>();
            AddRelation<ISocialRequest24, SocialRequest24, string>();
            // Like most requests in this run, this one takes a string.
            AddRelation<ISocialRequest25, SocialRequest25, string>();
            AddRelation<ISocialRequest26, SocialRequest26, SocialRequest26Data>();
            AddRelation<ISocialRequest27, SocialRequest27>();
            AddRelation<ISocialRequest28, SocialRequest28>();
            AddRelation<ISocialRequest29, SocialRequest29, string>();
            AddRelation<ISocialRequest30, SocialRequest30>();
            AddRelation<ISocialRequest31, SocialRequest31>();
            AddRelation<ISocialRequest32, SocialRequest32, string>();
            AddRelation<ISocialRequest33, SocialRequest33, SocialRequest33Data>();
            AddRelation<ISocialRequest34, SocialRequest34, SocialRequest34Data>();
            AddRelation<ISocialRequest35, SocialRequest35, SocialRequest35Data>();
            AddRelation<ISocialRequest36, SocialRequest36, string>();
            AddRelation<ISocialRequest37, SocialRequest37, string>();
            AddRelation<ISocialRequest38, SocialRequest38, string>();
            AddRelation<ISocialRequest39, SocialRequest39, string>();
            AddRelation<ISocialRequest40, SocialRequest40, string>();
            AddRelation<ISocialRequest41, SocialRequest41, SocialRequest41Data>();
            AddRelation<ISocialRequest42, SocialRequest42>();
            AddRelation<ISocialRequest43, SocialRequest43>();
            AddRelation<ISocialRequest44, SocialRequest44, string>();
            // The argument is typed as the IDictionary interface, holding entries keyed by string.
            AddRelation<ISocialRequest45, SocialRequest45, IDictionary<string, SocialRequest45Entry>>();
            AddRelation<ISocialRequest46, SocialRequest46, string>();
            // The argument is an IDictionary from string to string.
            AddRelation<ISocialRequest47, SocialRequest47, IDictionary<string, string>>();
            AddRelation<ISocialRequest48, SocialRequest48>();
            // dlt is paired with dltImplementation and declares no argument type.
            AddRelation<dlt, dltImplementation>();
            AddRelation<BuildFriendListRequest, BuildFriendListRequestImplementation>();
            AddRelation<SetProtoniumCapRequest, SetProtoniumCapRequestImplementation>();
            // The garage load request takes a uint.
            AddRelation<GarageLoadRequest, GarageLoadRequestImplementation, uint>();
            AddRelation<IFetchFriendIdsRequest, FetchFriendIdsRequest>();
            // Saving control settings takes the slot's control settings as the argument.
            AddRelation<SaveControlSettingsRequest, SaveControlSettingsRequestImplementation, SlotControlSettings>();
            AddRelation<SearchClansRequest, SearchClansRequestImplementation, string>();
            AddRelation<MatchJoinRequest, MatchJoinRequestImplementation>();
            AddRelation<LobbyQuitterRequest, LobbyQuitterRequestImplementation>();
            AddRelation<LeaveMatchRequest, LeaveMatchRequestImplementation>();
            // The lobby info request takes FriendModelData, the same type that the platoon handler
            // publishes.
            AddRelation<LobbyInfoRequest, LobbyInfoRequestImplementation, FriendModelData>();
            AddRelation<JoinMatchRequest, JoinMatchRequestImplementation, JoinMatchData>();
            AddRelation<BrawlVersionRequest, BrawlVersionRequestImplementation>();
            AddRelation<ReadyRequest, ReadyRequestImplementation, bool>();
            AddRelation<ProfileUpdateRequest, ProfileUpdateRequestImplementation, ProfileUpdateData>();
            AddRelation<LobbySyncRequest, LobbySyncRequestImplementation>();
            // Takes a bool. SessionConnector passes true when connecting and false for a plain
            // timestamp request.
            AddRelation<GetServerTimeUnixTimestampRequest, GetServerTimeUnixTimestampRequestImplementation, bool>();
            // ISyncRequest is served by ProgressUpdateRequest and takes a map from uint to uint.
            AddRelation<ISyncRequest, ProgressUpdateRequest, Dictionary<uint, uint>>();
            // IRemoveEntryRequest takes a CustomizationRequest as its argument.
            AddRelation<IRemoveEntryRequest, RemoveEntryRequest, CustomizationRequest>();
            AddRelation<IFetchAccountRequest, FetchAccountRequest>();
        }
    }
