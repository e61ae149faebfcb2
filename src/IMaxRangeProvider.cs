/// <summary>
/// Exposes a settable float maximum range.
/// </summary>
interface IMaxRangeProvider
{  
    float maxRange { get; set; }
}
