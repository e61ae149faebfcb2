/*
 * Pairs each social request interface with a sealed class that implements it. Requests without
 * data inherit SocialRequest, and requests with data inherit SocialRequest<TParameter>, whose
 * Inject keeps the value. The friend and party actions instead inherit SocialNameRequest, which
 * sends the name as a Photon operation and reads the reply. The empty data classes and ClanInfo
 * serve only as parameter types, and AsyncLoginRequest holds a login answer and a success flag.
 */
using System.Collections.Generic;
using Svelto.ServiceLayer;

// The social service's requests as ServiceRelationsFactory relates them: each interface, the class
// that the factory makes for it and the data that it takes. What each one asks of the social
// service is not in these files; a request keeps the data that it is given.

internal abstract class SocialRequest : IServiceRequest
{
	/// <summary>
	/// Running one of these requests does nothing and raises no answer, because Execute has an
	/// empty body; every numbered request, typed or not, shares it.
	/// </summary>
	public void Execute()
	{
	}
}

/// <summary>
/// TParameter matches the interface's IServiceRequest&lt;T&gt;, for example string for
/// SocialRequest02, so the inherited Inject satisfies that interface without any code in the sealed
/// class.
/// </summary>
internal abstract class SocialRequest<TParameter> : SocialRequest, IServiceRequest<TParameter>
{
	/// <summary>
	/// Holds the last value given to Inject. A second Inject replaces it, and it stays at its
	/// default, null for reference types, until the first call.
	/// </summary>
	private TParameter _parameter;

	/// <summary>
	/// Stores only the reference, so a dictionary passed to SocialRequest17 or SocialRequest47 and
	/// later changed by the caller is seen changed here.
	/// </summary>
	public void Inject(TParameter parameter)
	{
		_parameter = parameter;
	}
}

/// <summary>
/// From here on, each sealed class adds nothing to its base; whether it takes data, and of which
/// type, is fixed only by the base it inherits.
/// </summary>
internal interface ISocialRequest01 : IServiceRequest
{
}

internal sealed class SocialRequest01 : SocialRequest, ISocialRequest01
{
}

internal interface ISocialRequest02 : IServiceRequest<string>
{
}

internal sealed class SocialRequest02 : SocialRequest<string>, ISocialRequest02
{
}

internal interface ISocialRequest07 : IServiceRequest
{
}

internal sealed class SocialRequest07 : SocialRequest, ISocialRequest07
{
}

internal interface ISocialRequest08 : IServiceRequest
{
}

internal sealed class SocialRequest08 : SocialRequest, ISocialRequest08
{
}

internal interface ISocialRequest09 : IServiceRequest
{
}

internal sealed class SocialRequest09 : SocialRequest, ISocialRequest09
{
}

internal interface ISocialRequest10 : IServiceRequest<string>
{
}

internal sealed class SocialRequest10 : SocialRequest<string>, ISocialRequest10
{
}

internal interface ISocialRequest11 : IServiceRequest<string>
{
}

internal sealed class SocialRequest11 : SocialRequest<string>, ISocialRequest11
{
}

internal interface ISocialRequest12 : IServiceRequest
{
}

internal sealed class SocialRequest12 : SocialRequest, ISocialRequest12
{
}

/// <summary>
/// Typed requests of this kind take one of the empty data classes declared below, which carry no
/// fields.
/// </summary>
internal interface ISocialRequest13 : IServiceRequest<SocialRequest13Data>
{
}

internal sealed class SocialRequest13 : SocialRequest<SocialRequest13Data>, ISocialRequest13
{
}

internal interface ISocialRequest14 : IServiceRequest
{
}

internal sealed class SocialRequest14 : SocialRequest, ISocialRequest14
{
}

internal interface ISocialRequest15 : IServiceRequest
{
}

internal sealed class SocialRequest15 : SocialRequest, ISocialRequest15
{
}

internal interface ISocialRequest16 : IServiceRequest
{
}

internal sealed class SocialRequest16 : SocialRequest, ISocialRequest16
{
}

internal interface ISocialRequest17 : IServiceRequest<Dictionary<string, object>>
{
}

internal sealed class SocialRequest17 : SocialRequest<Dictionary<string, object>>, ISocialRequest17
{
}

internal interface ISocialRequest18 : IServiceRequest<SocialServiceLayer.ClanInfo>
{
}

internal sealed class SocialRequest18 : SocialRequest<SocialServiceLayer.ClanInfo>, ISocialRequest18
{
}

internal interface ISocialRequest19 : IServiceRequest<SocialRequest19Data>
{
}

internal sealed class SocialRequest19 : SocialRequest<SocialRequest19Data>, ISocialRequest19
{
}

internal interface ISocialRequest20 : IServiceRequest<string>
{
}

internal sealed class SocialRequest20 : SocialRequest<string>, ISocialRequest20
{
}

internal interface ISocialRequest22 : IServiceRequest<string>
{
}

internal sealed class SocialRequest22 : SocialRequest<string>, ISocialRequest22
{
}

internal interface ISocialRequest23 : IServiceRequest<string>
{
}

internal sealed class SocialRequest23 : SocialRequest<string>, ISocialRequest23
{
}

internal interface ISocialRequest24 : IServiceRequest<string>
{
}

internal sealed class SocialRequest24 : SocialRequest<string>, ISocialRequest24
{
}

internal interface ISocialRequest25 : IServiceRequest<string>
{
}

internal sealed class SocialRequest25 : SocialRequest<string>, ISocialRequest25
{
}

internal interface ISocialRequest26 : IServiceRequest<SocialRequest26Data>
{
}

internal sealed class SocialRequest26 : SocialRequest<SocialRequest26Data>, ISocialRequest26
{
}

internal interface ISocialRequest27 : IServiceRequest
{
}

internal sealed class SocialRequest27 : SocialRequest, ISocialRequest27
{
}

internal interface ISocialRequest28 : IServiceRequest
{
}

internal sealed class SocialRequest28 : SocialRequest, ISocialRequest28
{
}

internal interface ISocialRequest29 : IServiceRequest<string>
{
}

internal sealed class SocialRequest29 : SocialRequest<string>, ISocialRequest29
{
}

internal interface ISocialRequest30 : IServiceRequest
{
}

internal sealed class SocialRequest30 : SocialRequest, ISocialRequest30
{
}

internal interface ISocialRequest31 : IServiceRequest
{
}

internal sealed class SocialRequest31 : SocialRequest, ISocialRequest31
{
}

internal interface ISocialRequest32 : IServiceRequest<string>
{
}

internal sealed class SocialRequest32 : SocialRequest<string>, ISocialRequest32
{
}

internal interface ISocialRequest33 : IServiceRequest<SocialRequest33Data>
{
}

internal sealed class SocialRequest33 : SocialRequest<SocialRequest33Data>, ISocialRequest33
{
}

internal interface ISocialRequest34 : IServiceRequest<SocialRequest34Data>
{
}

internal sealed class SocialRequest34 : SocialRequest<SocialRequest34Data>, ISocialRequest34
{
}

internal interface ISocialRequest35 : IServiceRequest<SocialRequest35Data>
{
}

internal sealed class SocialRequest35 : SocialRequest<SocialRequest35Data>, ISocialRequest35
{
}

internal interface ISocialRequest36 : IServiceRequest<string>
{
}

internal sealed class SocialRequest36 : SocialRequest<string>, ISocialRequest36
{
}

internal interface ISocialRequest37 : IServiceRequest<string>
{
}

internal sealed class SocialRequest37 : SocialRequest<string>, ISocialRequest37
{
}

internal interface ISocialRequest38 : IServiceRequest<string>
{
}

internal sealed class SocialRequest38 : SocialRequest<string>, ISocialRequest38
{
}

internal interface ISocialRequest39 : IServiceRequest<string>
{
}

internal sealed class SocialRequest39 : SocialRequest<string>, ISocialRequest39
{
}

internal interface ISocialRequest40 : IServiceRequest<string>
{
}

internal sealed class SocialRequest40 : SocialRequest<string>, ISocialRequest40
{
}

internal interface ISocialRequest41 : IServiceRequest<SocialRequest41Data>
{
}

internal sealed class SocialRequest41 : SocialRequest<SocialRequest41Data>, ISocialRequest41
{
}

internal interface ISocialRequest42 : IServiceRequest
{
}

internal sealed class SocialRequest42 : SocialRequest, ISocialRequest42
{
}

internal interface ISocialRequest43 : IServiceRequest
{
}

internal sealed class SocialRequest43 : SocialRequest, ISocialRequest43
{
}

internal interface ISocialRequest44 : IServiceRequest<string>
{
}

internal sealed class SocialRequest44 : SocialRequest<string>, ISocialRequest44
{
}

/// <summary>
/// Takes a map from string keys to SocialRequest45Entry values; the entries, like the other data
/// classes, have no members.
/// </summary>
internal interface ISocialRequest45 : IServiceRequest<IDictionary<string, SocialRequest45Entry>>
{
}

internal sealed class SocialRequest45 : SocialRequest<IDictionary<string, SocialRequest45Entry>>, ISocialRequest45
{
}

internal interface ISocialRequest46 : IServiceRequest<string>
{
}

internal sealed class SocialRequest46 : SocialRequest<string>, ISocialRequest46
{
}

internal interface ISocialRequest47 : IServiceRequest<IDictionary<string, string>>
{
}

internal sealed class SocialRequest47 : SocialRequest<IDictionary<string, string>>, ISocialRequest47
{
}

internal interface ISocialRequest48 : IServiceRequest
{
}

internal sealed class SocialRequest48 : SocialRequest, ISocialRequest48
{
}

// The actions on a friend take the friend's name and are answered with the friend list as it
// then stands.

internal interface AcceptInviteRequest : IServiceRequest<string>, IAnswerOnComplete<IList<Friend>>
{
}

/// <summary>
/// Sends operation 131 with the name under parameter 1 and casts reply parameter 1 to
/// IList&lt;Friend&gt;. A reply holding some other type there makes ParseResponse throw
/// InvalidCastException.
/// </summary>
internal sealed class AcceptInviteRequestImplementation : SocialNameRequest<IList<Friend>>, AcceptInviteRequest
{
	protected override byte GetOperationCode()
	{
		return 131;
	}
}

internal interface DeclineInviteRequest : IServiceRequest<string>, IAnswerOnComplete<IList<Friend>>
{
}

/// <summary>
/// Differs from the accept request only in its operation code, 132, so each action keeps a distinct
/// code.
/// </summary>
internal sealed class DeclineInviteRequestImplementation : SocialNameRequest<IList<Friend>>, DeclineInviteRequest
{
	protected override byte GetOperationCode()
	{
		return 132;
	}
}

internal interface ResendInviteRequest : IServiceRequest<string>, IAnswerOnComplete<IList<Friend>>
{
}

/// <summary>
/// Operation 133; otherwise this is the same as the accept and decline requests.
/// </summary>
internal sealed class ResendInviteRequestImplementation : SocialNameRequest<IList<Friend>>, ResendInviteRequest
{
	protected override byte GetOperationCode()
	{
		return 133;
	}
}

internal interface RemoveFriendRequest : IServiceRequest<string>, IAnswerOnComplete<IList<Friend>>
{
}

/// <summary>
/// Operation 134. As with the other friend actions, a name never passed to Inject is sent as null.
/// </summary>
internal sealed class RemoveFriendRequestImplementation : SocialNameRequest<IList<Friend>>, RemoveFriendRequest
{
	protected override byte GetOperationCode()
	{
		return 134;
	}
}

// The party invite takes the invited player's name and is answered with the name as the server
// knows it.

internal interface InviteToPartyRequest : IServiceRequest<string>, IAnswerOnComplete<string>
{
}

/// <summary>
/// Operation 135. Here reply parameter 1 is cast to string, so a null there gives a null answer
/// rather than an exception.
/// </summary>
internal sealed class InviteToPartyRequestImplementation : SocialNameRequest<string>, InviteToPartyRequest
{
	protected override byte GetOperationCode()
	{
		return 135;
	}
}

/// <summary>
/// Empty parameter types, one for each typed request that names it; instances carry no fields.
/// </summary>
internal sealed class SocialRequest13Data
{
}

internal sealed class SocialRequest19Data
{
}

internal sealed class SocialRequest26Data
{
}

internal sealed class SocialRequest33Data
{
}

internal sealed class SocialRequest34Data
{
}

internal sealed class SocialRequest35Data
{
}

internal sealed class SocialRequest41Data
{
}

internal sealed class SocialRequest45Entry
{
}

/// <summary>
/// A login request answered with a LoginResponse. Execute does nothing, so the stored answer and
/// flag change only through SetAnswer and SetSuccess.
/// </summary>
internal sealed class AsyncLoginRequest : IAsyncLoginRequest
{
	private IServiceAnswer<LoginResponse> _answer;
	/// <summary>
	/// False until SetSuccess is called; IsSuccess returns whatever was set last.
	/// </summary>
	private bool _success;

	public void Execute()
	{
	}

	/// <summary>
	/// Returns the request itself, so the call can be chained into Execute; a second call replaces
	/// the first answer.
	/// </summary>
	public IServiceRequest SetAnswer(IServiceAnswer<LoginResponse> answer)
	{
		_answer = answer;
		return this;
	}

	public bool IsSuccess()
	{
		return _success;
	}

	public void SetSuccess(bool success)
	{
		_success = success;
	}
}

namespace SocialServiceLayer
{
	/// <summary>
	/// An empty type used as SocialRequest18's parameter.
	/// </summary>
	internal sealed class ClanInfo
	{
	}
}
