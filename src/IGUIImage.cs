/*
 * Image that takes a shift direction; ImageComponent stores it as given.
 */
namespace Robocraft.GUI
{
	internal interface IGUIImage
	{
		void SetImageShiftDir(int direction);
	}
}
