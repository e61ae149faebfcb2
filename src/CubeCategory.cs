/// <summary>
/// Chassis is the only member, so it is also the default value.
/// </summary>
internal enum CubeCategory
{
	Chassis
}
