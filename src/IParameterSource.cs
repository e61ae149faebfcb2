/// <summary>
/// Exposes a read-only ParameterData array named parameters.
/// </summary>
internal interface IParameterSource
{
	ParameterData[] parameters { get; }
}
