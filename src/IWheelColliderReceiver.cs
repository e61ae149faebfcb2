/// <summary>
/// Receives WheelColliderData and a parameterless notice that the wheel collider activated.
/// </summary>
internal interface IWheelColliderReceiver
{
	void SetWheelColliderInfo(Simulation.WheelColliderData data);
	void WheelColliderActivated();
}
