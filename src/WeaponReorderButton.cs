using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// One weapon slot of the manage-loadout screen: the weapon it shows (key 0 for none) and the
	/// state the player put it in.
	/// </summary>
	internal sealed class WeaponReorderButton : MonoBehaviour
	{
		public int itemDescriptorKey;
		public int index;
		public int newIndex;
		public State buttonState;

		public bool selected { get; private set; }
		public string sprite { get; private set; }
		public string description { get; private set; }

		/// <summary>
		/// A click picks up the slot's weapon or, with one picked up, puts that one down here.
		/// </summary>
		private void OnClick()
		{
			WeaponReorderView view = transform.parent.GetComponent<WeaponReorderView>();
			if (itemDescriptorKey != 0 && !view.weaponCursor.gameObject.activeSelf)
			{
				view.screen.SelectSlot(itemDescriptorKey);
			}
			else
			{
				ChangeState(State.WeaponSwitchActivated);
			}
		}

		public void ChangeState(State state)
		{
			buttonState = state;
			transform.parent.GetComponent<WeaponReorderView>().screen.OnButtonStateChanged(this);
		}

		public void CancelDelete()
		{
			buttonState = State.DeleteActivated;
		}

		public void ShowSelectedSlot(bool isSelected)
		{
			selected = isSelected;
		}

		public void ShowEmptyWeaponSlot()
		{
			ShowWeaponSlot(0, null, null);
		}

		public void ShowWeaponSlot(int key, string weaponSprite, string weaponDescription)
		{
			itemDescriptorKey = key;
			sprite = weaponSprite;
			description = weaponDescription;
		}

		internal enum State
		{
			DeleteActivated,
			WeaponCursorActivated,
			WeaponSwitchActivated,
			WeaponDeleteActivated
		}
	}
}
