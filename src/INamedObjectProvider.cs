/// <summary>
/// Returns a GameObject and a name string.
/// </summary>
internal interface INamedObjectProvider
{
	UnityEngine.GameObject GetNameObject() ;

	string GetName() ;

}
