using UnityEngine;

namespace Robocraft.GUI
{
	/// <summary>
	/// A text label component's view: the label among its children.
	/// </summary>
	internal sealed class GenericTextLabelComponentView : MonoBehaviour, IGenericComponentView
	{
		public void SetTextLabel(string text)
		{
			GetComponentInChildren<UILabel>().text = text;
		}
	}
}
