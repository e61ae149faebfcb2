/// <summary>
/// Reads and writes one boolean flag through GetFlag and SetFlag.
/// </summary>
interface IFlagHolder
{
    bool GetFlag();
    void SetFlag(bool value);
}
