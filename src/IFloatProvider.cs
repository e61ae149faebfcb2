/// <summary>
/// Returns one float; no setter is declared.
/// </summary>
internal interface IFloatProvider
{

	float GetFloatValue();

}
