/// <summary>
/// Registers four type pairings when constructed.
/// </summary>
internal sealed class GameInstallerRegistry : cqn, duh, IDataTypeMap
{
    public GameInstallerRegistry()
    {
        this.aemt<cgn, dez>();
        this.aemt<dug, dbl>();
        this.aemt<bik, hb>();
        this.aemt<bxn, cjd>();
    }
}
