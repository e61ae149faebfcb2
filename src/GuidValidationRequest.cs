/// <summary>
/// Asks the battle server to check the game that the player joined: its id, the player's name,
/// then the seconds since the match was found, four bytes.
/// </summary>
internal sealed class GuidValidationRequest : SerializableMessageBase
{
	public readonly string gameGuid;
	public readonly string username;
	public readonly uint secondsSinceStart;

	public GuidValidationRequest(string gameGuid, string username, uint secondsSinceStart)
	{
		this.gameGuid = gameGuid;
		this.username = username;
		this.secondsSinceStart = secondsSinceStart;
	}

	public override byte[] Serialize()
	{
		using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
		{
			using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream))
			{
				writer.Write(gameGuid);
				writer.Write(username);
				writer.Write(secondsSinceStart);
				return stream.ToArray();
			}
		}
	}
}
