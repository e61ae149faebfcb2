using ExitGames.Client.Photon;
using Svelto.ServiceLayer;

/// <summary>
/// Loads the garage slot it is given; answers with the slot's loadout and the slot limit.
/// </summary>
internal interface GarageLoadRequest : IServiceRequest<uint>, IAnswerOnComplete<GarageLoadAnswer>
{
}

/// <summary>
/// The slot's weapon keys come back in reply parameter 1, the slot limit in parameter 2.
/// </summary>
internal sealed class GarageLoadRequestImplementation : PhotonDataRequest<GarageLoadAnswer, uint>, GarageLoadRequest
{
	public GarageLoadRequestImplementation() : base(160)
	{
	}

	protected override GarageLoadAnswer ParseResponse(OperationResponse response)
	{
		return new GarageLoadAnswer { loadout = new MachineLoadout((int[])response.Parameters[1]), slotLimit = (uint)(int)response.Parameters[2] };
	}
}

/// <summary>
/// A loaded garage slot: its robot's loadout and how many slots the player may have.
/// </summary>
internal sealed class GarageLoadAnswer
{
	public MachineLoadout loadout;
	public uint slotLimit;
}
