/*
 * Checks a ghost cube's final grid position, final rotation and current cube against the injected
 * placement rules. IsPlacementValid only reports the result, while ValidatePlacement also defers
 * to the base-class checks on success or dispatches the failure flags through ErrorDispatcher.
 * PlacementService must be injected before either method is called.
 */
using Svelto.IoC;

/// <summary>
/// This class is used to send a bunch of flags to know make the world ghost green or red
/// </summary>
internal sealed class PlacementRulesValidator : PlacementValidatorBase
{
    public PlacementRulesValidator(InvalidPlacementObservable observable) : base(observable) { }

    [Inject]
    internal PlacementRules PlacementService { private get; set; }

    public override bool IsPlacementValid(Mothership.GhostCube ghostCube)
    {
        var cube = ghostCube.currentCube;

        var cubePosition = ghostCube.finalGridPos.ToVector3();

        if (PlacementService.CheckValidPlacement(cubePosition, ghostCube.GetFinalCubeRotation(), cube))
        {
            return true;
        }
        return false;
    }

    public override bool ValidatePlacement(Mothership.GhostCube ghostCube)
    {
        var cube = ghostCube.currentCube;

        var cubePosition = ghostCube.finalGridPos.ToVector3();

        if (PlacementService.CheckValidPlacement(cubePosition, ghostCube.GetFinalCubeRotation(), cube))
        {
            return base.ValidatePlacement(ghostCube);
        }

        else
        {
            // Flags are computed only on failure, so a valid placement needs a single rules check.
            InvalidPlacementType invalidPlacementType = PlacementService.GetValidPlacementFlags(cubePosition, ghostCube.GetFinalCubeRotation(), cube);
            ErrorDispatcher.Dispatch(ref invalidPlacementType);
            return false;
        }
    }
}
