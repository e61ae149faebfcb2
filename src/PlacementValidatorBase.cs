using Mothership;

internal abstract class PlacementValidatorBase
{
	protected readonly InvalidPlacementObservable ErrorDispatcher;

	protected PlacementValidatorBase(InvalidPlacementObservable observable)
	{
		ErrorDispatcher = observable;
	}

	public abstract bool IsPlacementValid(GhostCube ghostCube);

	/// <summary>
	/// A placement that passed the checks clears the flags, so the ghost turns green again.
	/// </summary>
	public virtual bool ValidatePlacement(GhostCube ghostCube)
	{
		InvalidPlacementType none = InvalidPlacementType.None;
		ErrorDispatcher.Dispatch(ref none);
		return true;
	}
}
