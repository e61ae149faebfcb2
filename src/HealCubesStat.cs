/// <summary>
/// A screen-controller state whose next state is always the HealCubes stat.
/// </summary>
internal sealed class HealCubesStat : StateWithScreenController
{
    public HealCubesStat()
    {
    }
    protected override void SelectNextState()
    {
        base.SetNextState(InGameStatId.HealCubes);
    }
}
