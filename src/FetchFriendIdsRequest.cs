/*
 * Fetches the player's friend ids, using the process-wide PlayerDataStore list as a cache. When
 * that list is already set, the ids are answered at once with no network call. Otherwise an
 * operation request is sent, and its response fills the cache. Callers always get a new list
 * copied from the cache, so changing it leaves the cache unchanged.
 */
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;
using Svelto.Tasks;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
internal sealed class FetchFriendIdsRequest : PhotonAnswerRequest<List<int>>, IServiceRequest, IAbstractTask, ITask, IAnswerOnComplete<List<int>>, IFetchFriendIdsRequest
{
	public FetchFriendIdsRequest() : base(StringTable2.GetString(302672491), StringTable2.GetString(302727259), 3)
	{
	}
	[SpecialName]
	protected override byte GetOperationCode()
	{
		return 118;
	}
	/// <summary>
	/// On a cache hit, the succeed callback gets a copy if one is set, and the request completes at
	/// once. On a miss, the base class sends the operation.
	/// </summary>
	public override void Execute()
	{
		if (this.HasCachedFriendIds())
		{
			if (base.GetAnswer() != null && base.GetAnswer().succeed != null)
			{
				base.GetAnswer().succeed(this.CopyCachedFriendIds());
			}
			base.Complete();
		}
		else
		{
			base.Execute();
		}
	}
	protected override OperationRequest CreateRequest()
	{
		return new OperationRequest
		{
			Parameters = new Dictionary<byte, object>(),
			OperationCode = this.GetOperationCode()
		};
	}
	protected override List<int> ParseResponse(OperationResponse response)
	{
		// The int array under key 138 becomes the new cache before a copy is returned, so later
		// Execute calls take the cached path.
		PlayerDataStore.FriendIds = new List<int>((int[])response.Parameters[138]);
		return this.CopyCachedFriendIds();
	}
	/// <summary>
	/// Only null counts as missing, so an empty friend list is still treated as cached and never
	/// fetched again.
	/// </summary>
	private bool HasCachedFriendIds()
	{
		return !(PlayerDataStore.FriendIds == null);
	}
	private List<int> CopyCachedFriendIds()
	{
		return new List<int>(PlayerDataStore.FriendIds);
	}
}
