/*
 * Declares the lobby's request contracts and the data they carry, then gives each contract an
 * implementation built on PhotonDataRequest. Each implementation passes its own number to the base
 * constructor, from 140 to 148 in declaration order. Contracts that extend IAnswerOnComplete<T>
 * name their answer type there, and contracts that extend IServiceRequest<T> name the data they
 * send. Where a contract declares no typed answer, its implementation uses object as the answer
 * type argument. The data classes are plain holders with no checks.
 */
using Svelto.ServiceLayer;

// The lobby service's requests as ServiceRelationsFactory relates them, with the data that they
// send and answer.

namespace LobbyServiceLayer
{
	/// <summary>
	/// Answers with a bool, and its implementation's base takes bool to match.
	/// </summary>
	internal interface MatchJoinRequest : IServiceRequest, IAnswerOnComplete<bool>
	{
	}

	internal interface LobbyQuitterRequest : IServiceRequest, IAnswerOnComplete<QuitterInfo>
	{
	}

	/// <summary>
	/// Declares no typed answer; its answer is a ServiceAnswer passed through SetAnswer, which
	/// returns an IServiceRequest.
	/// </summary>
	internal interface LeaveMatchRequest : IServiceRequest
	{
		IServiceRequest SetAnswer(ServiceAnswer answer);
	}

	/// <summary>
	/// Sends FriendModelData and declares no answer, so its implementation answers with object.
	/// </summary>
	internal interface LobbyInfoRequest : IServiceRequest<FriendModelData>
	{
	}

	/// <summary>
	/// Sends JoinMatchData and answers with an int, matching its implementation's base of int and
	/// JoinMatchData.
	/// </summary>
	internal interface JoinMatchRequest : IServiceRequest<JoinMatchData>, IAnswerOnComplete<int>
	{
	}

	/// <summary>
	/// Answers with a GetBrawlRequestResult, whose BrawlParameters carry the version number.
	/// </summary>
	internal interface BrawlVersionRequest : IServiceRequest, IAnswerOnComplete<GetBrawlRequestResult>
	{
	}

	/// <summary>
	/// Sends a bool and, like LeaveMatchRequest, takes its answer as a ServiceAnswer through
	/// SetAnswer.
	/// </summary>
	internal interface ReadyRequest : IServiceRequest<bool>
	{
		IServiceRequest SetAnswer(ServiceAnswer answer);
	}

	/// <summary>
	/// Sends a username with a member status and takes its answer through SetAnswer.
	/// </summary>
	internal interface ProfileUpdateRequest : IServiceRequest<ProfileUpdateData>
	{
		IServiceRequest SetAnswer(ServiceAnswer answer);
	}

	internal interface LobbySyncRequest : IServiceRequest, IAnswerOnComplete<FriendModelData>
	{
	}

	/// <summary>
	/// Whether the player quit the last game, and for how many seconds that blocks the queue.
	/// </summary>
	internal sealed class QuitterInfo
	{
		public bool QuitLastGame;
		public int QuitterBlockTime;
	}

	/// <summary>
	/// What the player queues with: the platoon, the garage slot, the kind of match, the team, the
	/// leader flag and the brawl version.
	/// </summary>
	internal sealed class JoinMatchData
	{
		public readonly FriendModelData platoon;
		public readonly int garageSlot;
		public readonly MatchSettings settings;
		public readonly int teamIndex;
		public readonly bool isLeader;
		public readonly int brawlVersion;

		/// <summary>
		/// Stores all six values exactly as given, with no checks, so a null platoon or settings
		/// value is kept as null.
		/// </summary>
		public JoinMatchData(FriendModelData platoon, int garageSlot, MatchSettings settings, int teamIndex, bool isLeader, int brawlVersion)
		{
			this.platoon = platoon;
			this.garageSlot = garageSlot;
			this.settings = settings;
			this.teamIndex = teamIndex;
			this.isLeader = isLeader;
			this.brawlVersion = brawlVersion;
		}
	}

	internal sealed class GetBrawlRequestResult
	{
		/// <summary>
		/// Built together with the result, so BrawlParameters is not null on a fresh instance even
		/// before it is filled.
		/// </summary>
		public BrawlSettings BrawlParameters = new BrawlSettings();

		internal sealed class BrawlSettings
		{
			public int VersionNumber;
		}
	}

	internal sealed class ProfileUpdateData
	{
		public readonly string username;
		public readonly PlatoonMemberData.MemberStatus status;

		public ProfileUpdateData(string username, PlatoonMemberData.MemberStatus status)
		{
			this.username = username;
			this.status = status;
		}
	}
}

namespace Services.Web.Photon
{
	using LobbyServiceLayer;

	/// <summary>
	/// Each implementation here differs from the others only in its base type arguments and in the
	/// number it passes to the base, and no two of them share a number.
	/// </summary>
	internal sealed class MatchJoinRequestImplementation : PhotonDataRequest<bool>, MatchJoinRequest
	{
		public MatchJoinRequestImplementation() : base(140)
		{
		}
	}

	internal sealed class LobbyQuitterRequestImplementation : PhotonDataRequest<QuitterInfo>, LobbyQuitterRequest
	{
		public LobbyQuitterRequestImplementation() : base(141)
		{
		}
	}

	internal sealed class LeaveMatchRequestImplementation : PhotonDataRequest<object>, LeaveMatchRequest
	{
		public LeaveMatchRequestImplementation() : base(142)
		{
		}
	}

	/// <summary>
	/// The base's first type argument matches the answer type, object here because the contract
	/// declares none, and the second matches the FriendModelData that the request sends.
	/// </summary>
	internal sealed class LobbyInfoRequestImplementation : PhotonDataRequest<object, FriendModelData>, LobbyInfoRequest
	{
		public LobbyInfoRequestImplementation() : base(143)
		{
		}
	}

	internal sealed class JoinMatchRequestImplementation : PhotonDataRequest<int, JoinMatchData>, JoinMatchRequest
	{
		public JoinMatchRequestImplementation() : base(144)
		{
		}
	}

	internal sealed class BrawlVersionRequestImplementation : PhotonDataRequest<GetBrawlRequestResult>, BrawlVersionRequest
	{
		public BrawlVersionRequestImplementation() : base(145)
		{
		}
	}

	/// <summary>
	/// The object answer matches ReadyRequest's untyped answer, and bool is the value it sends.
	/// </summary>
	internal sealed class ReadyRequestImplementation : PhotonDataRequest<object, bool>, ReadyRequest
	{
		public ReadyRequestImplementation() : base(146)
		{
		}
	}

	internal sealed class ProfileUpdateRequestImplementation : PhotonDataRequest<object, ProfileUpdateData>, ProfileUpdateRequest
	{
		public ProfileUpdateRequestImplementation() : base(147)
		{
		}
	}

	internal sealed class LobbySyncRequestImplementation : PhotonDataRequest<FriendModelData>, LobbySyncRequest
	{
		public LobbySyncRequestImplementation() : base(148)
		{
		}
	}
}
