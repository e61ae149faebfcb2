/// <summary>
/// Holds two PlatoonMemberData cube references together as one value type.
/// </summary>
struct CubePair
{
    public PlatoonMemberData.CubeReference First;
    public PlatoonMemberData.CubeReference Second;
}
