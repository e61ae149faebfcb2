namespace RCNetwork.Events
{
	internal enum NetworkEvent
	{
	}
}
