using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// The garage screen; its buy button asks the purchase controller for one more slot.
	/// </summary>
	internal sealed class GarageView : MonoBehaviour
	{
		public GaragePurchaseController garagePurchase;
	}
}
