/// <summary>
/// Reads one float through ReadValue; no setter is declared.
/// </summary>
internal interface IFloatReader
{

	float ReadValue() ;
}
