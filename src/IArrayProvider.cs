/// <summary>
/// Hands out primary and secondary arrays, one pair of bools, one of floats.
/// </summary>
interface IArrayProvider
{
    bool[] GetBoolArrayPrimary();
    bool[] GetBoolArraySecondary();
    float[] GetFloatArrayPrimary();
    float[] GetFloatArraySecondary();
}
