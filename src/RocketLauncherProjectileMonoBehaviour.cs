using UnityEngine;

namespace Simulation.Hardware.Weapons.RocketLauncher
{
	/// <summary>
	/// A rocket, with the launch parameters it was fired with.
	/// </summary>
	internal sealed class RocketLauncherProjectileMonoBehaviour : MonoBehaviour
	{
		internal LaunchParams launchParams { get; private set; }

		public void SetProjectileParamaters(LaunchParams parameters)
		{
			launchParams = parameters;
		}
	}
}
