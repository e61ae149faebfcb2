/// <summary>
/// Exposes a float array of values and a Dispatcher that carries bhx for updates.
/// </summary>
internal interface IDiminishingReturns
{
	float[] diminishingReturnsValue
	{
		get;
	}

	Svelto.ECS.Legacy.Dispatcher<IDiminishingReturns, bhx> updateDiminishingReturnsValue
	{
		get;
	}

}
