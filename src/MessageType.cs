namespace Robocraft.GUI
{
	internal enum MessageType
	{
	}
}
