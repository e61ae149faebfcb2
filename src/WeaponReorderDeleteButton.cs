using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// The delete button of a weapon slot of the manage-loadout screen.
	/// </summary>
	internal sealed class WeaponReorderDeleteButton : MonoBehaviour
	{
		private void OnClick()
		{
			transform.parent.GetComponent<WeaponReorderButton>().ChangeState(WeaponReorderButton.State.WeaponDeleteActivated);
		}
	}
}
