/// <summary>
/// Reads and writes a single float through GetValue and SetValue.
/// </summary>
interface IScalarHolder
{
    float GetValue();
    void SetValue(float value);
}
