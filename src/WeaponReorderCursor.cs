using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// Carries the picture of the weapon the player picked up.
	/// </summary>
	internal sealed class WeaponReorderCursor : MonoBehaviour
	{
		public string sprite { get; private set; }

		public void ShowSpriteAndActivate(string weaponSprite)
		{
			sprite = weaponSprite;
			gameObject.SetActive(true);
		}

		public void Deactivate()
		{
			gameObject.SetActive(false);
		}
	}
}
