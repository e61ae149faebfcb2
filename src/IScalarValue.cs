/// <summary>
/// A settable float that also reports its initial value through a separate getter.
/// </summary>
interface IScalarValue
{
    float GetValue();
    void SetValue(float value);
    float GetInitialValue();
}
