/// <summary>
/// Returns two GameObjects, a first and a second, like IDualObjectView.
/// </summary>
internal interface IDualObjectHolder
{
	UnityEngine.GameObject GetFirstObject() ;

	UnityEngine.GameObject GetSecondObject() ;
}
