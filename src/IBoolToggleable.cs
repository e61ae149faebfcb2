/// <summary>
/// Reads and sets one active flag through IsActive and SetActive.
/// </summary>
interface IBoolToggleable
{
    bool IsActive();
    void SetActive(bool val);
}
