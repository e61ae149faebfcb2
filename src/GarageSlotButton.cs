using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// A garage slot's button on the garage screen: a click switches to its slot and loads it.
	/// </summary>
	internal sealed class GarageSlotButton : MonoBehaviour
	{
		public uint slot;
		public GarageHandler garage;

		private void OnClick()
		{
			garage.ChangeGarage(slot);
			garage.RequestGarageLoad(slot);
		}
	}
}
