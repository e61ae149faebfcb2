/// <summary>
/// One parameterless getter, GetCube, whose declared return type is Visibility.
/// </summary>
internal interface ICubeProvider
{
	Visibility GetCube();
}
