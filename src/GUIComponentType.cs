/*
 * Three kinds numbered zero to two, so Button is the default value.
 */
namespace Robocraft.GUI
{
	internal enum GUIComponentType
	{
		Button,
		Image,
		TextLabel
	}
}
