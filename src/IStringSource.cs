/// <summary>
/// Supplies a single string through GetText.
/// </summary>
internal interface IStringSource
{  
	string GetText();
}
