using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// A button of the manage-loadout screen that presses its type: the confirm, and the delete
	/// confirmation's confirm and cancel.
	/// </summary>
	internal sealed class WeaponReorderViewButton : MonoBehaviour
	{
		public ButtonType type;

		private void OnClick()
		{
			transform.parent.GetComponent<WeaponReorderView>().screen.OnButtonPressed(type);
		}
	}
}
