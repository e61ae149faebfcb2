/// <summary>
/// Component exposing a WheelColliderData array and a grounded check.
/// </summary>
internal interface IWheelDataHolder : Svelto.ES.Legacy.IComponent
{

	Simulation.WheelColliderData[] wheelData
	{
		get;
	}

	bool IsGrounded() ;

}
