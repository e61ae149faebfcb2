/// <summary>
/// Carries one customization id string, which stays null until it is assigned.
/// </summary>
internal sealed class CustomizationRequest
{
	public string customizationID;
}
