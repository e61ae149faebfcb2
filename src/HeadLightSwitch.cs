namespace Simulation
{
	/// <summary>
	/// A machine's headlight, on the machine's object.
	/// </summary>
	internal sealed class HeadLightSwitch : UnityEngine.MonoBehaviour
	{
	}
}
