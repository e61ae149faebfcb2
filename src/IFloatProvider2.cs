/// <summary>
/// Supplies a single float through GetValue, with no setter.
/// </summary>
interface IFloatProvider2
{
    float GetValue();
}
