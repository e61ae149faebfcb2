/// <summary>
/// Looks up cube rarity by type and reports whether mutes prevent stat sending.
/// </summary>
interface ICubeRarityLookup
{
    Loot.CubeRarity GetCubeRarity(CubeTypeID cubeTypeID);
    bool PreventStatSendingDueToMutes();
}
