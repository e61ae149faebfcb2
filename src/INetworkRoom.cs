/// <summary>
/// Joins a room using two ints, a bool and a NetworkConfig, and can leave it.
/// </summary>
internal interface INetworkRoom
{
	void JoinRoom(int p0, int p1, bool p2, NetworkConfig p3);

	void LeaveRoom();
}
