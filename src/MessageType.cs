namespace Robocraft.GUI
{
	internal enum MessageType
	{
		RefreshData,
		SetData
	}
}
