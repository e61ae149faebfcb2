using System.IO;

/// <summary>
/// Asks the server to award the protonium cubes a player removed from a team base: the player's
/// id, the number of cubes and their cube type.
/// </summary>
internal sealed class TeamBaseProtoniumDestroyedData : SerializableMessageBase
{
	private int _playerId;
	private int _cubeCount;
	private uint _cubeTypeId;

	public TeamBaseProtoniumDestroyedData(int playerId)
	{
		_playerId = playerId;
	}

	public void SetPlayerId(int playerId)
	{
		_playerId = playerId;
	}

	public void SetCubeCount(int cubeCount)
	{
		_cubeCount = cubeCount;
	}

	public void SetCubeTypeId(uint cubeTypeId)
	{
		_cubeTypeId = cubeTypeId;
	}

	public override byte[] Serialize()
	{
		using (MemoryStream stream = new MemoryStream())
		{
			using (BinaryWriter writer = new BinaryWriter(stream))
			{
				writer.Write(_playerId);
				writer.Write(_cubeCount);
				writer.Write(_cubeTypeId);
				return stream.ToArray();
			}
		}
	}
}
