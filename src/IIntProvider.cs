/// <summary>
/// Supplies a single int through GetValue, with no setter.
/// </summary>
interface IIntProvider
{
    int GetValue();
}
