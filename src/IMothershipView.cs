/// <summary>
/// Redeclares every member of IMothershipPropView. It also adds and removes listeners that take
/// three Vector3 arguments, without inheriting from that interface.
/// </summary>
internal interface IMothershipView
{

	void AddPositionListener(System.Action<UnityEngine.Vector3, UnityEngine.Vector3, UnityEngine.Vector3> listener) ;

	void RemovePositionListener(System.Action<UnityEngine.Vector3, UnityEngine.Vector3, UnityEngine.Vector3> listener) ;

	bool IsActive() ;

	MothershipPropState GetPropState() ;

	bool IsVisible() ;

	void SetVisible(bool visible);

	void SetActivator(Mothership.MothershipPropActivator activator);

}
