/// <summary>
/// Returns a first and a second GameObject, like IDualObjectHolder.
/// </summary>
internal interface IDualObjectView
{

	UnityEngine.GameObject GetFirstObject();

	UnityEngine.GameObject GetSecondObject() ;

}
