using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// The manage-loadout screen: a button per weapon slot, the cursor that carries a picked-up
	/// weapon and the delete confirmation; its buttons' clicks go to its screen.
	/// </summary>
	internal sealed class WeaponReorderView : MonoBehaviour
	{
		public WeaponReorderScreen screen;
		public WeaponReorderButton[] buttons;
		public WeaponReorderCursor weaponCursor;

		public string confirmDeleteText { get; private set; }
		public GameObject highlighted { get; private set; }

		public void Show()
		{
			gameObject.SetActive(true);
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}

		public bool IsActive()
		{
			return gameObject.activeSelf;
		}

		public void ShowConfirmDeleteDialog(string text)
		{
			confirmDeleteText = text;
		}

		public void HideConfirmDeleteDialog()
		{
			confirmDeleteText = null;
		}

		public void HighlightButton(GameObject button)
		{
			highlighted = button;
		}
	}
}
