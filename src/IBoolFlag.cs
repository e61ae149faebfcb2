/// <summary>
/// Sets and reads a single enabled flag through paired methods.
/// </summary>
interface IBoolFlag
{
    void SetEnabled(bool value);
    bool IsEnabled();
}
