/// <summary>
/// Returns a primary and a secondary GameObject.
/// </summary>
internal interface IObjectPair
{

	UnityEngine.GameObject GetPrimaryObject() ;

	UnityEngine.GameObject GetSecondaryObject() ;

}
