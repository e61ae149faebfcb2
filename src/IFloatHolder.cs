/// <summary>
/// One float, read and written through GetHeldValue and SetHeldValue.
/// </summary>
internal interface IFloatHolder
{
    float GetHeldValue();
    
    void SetHeldValue(float value);
}
