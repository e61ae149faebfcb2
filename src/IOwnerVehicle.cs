/// <summary>
/// The vehicle a part belongs to: its id and whether the AI drives it.
/// </summary>
internal interface IOwnerVehicle
{
	bool isAi { get; }

	int Id { get; }
}
