using UnityEngine;

namespace Robocraft.GUI
{
	/// <summary>
	/// A text label component's view: the label among its children.
	/// </summary>
	internal sealed class GenericTextLabelComponentView : MonoBehaviour, bui
	{
		public void SetTextLabel(string text)
		{
			GetComponentInChildren<UILabel>().text = text;
		}
	}
}
