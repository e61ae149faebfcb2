/// <summary>
/// Prop view exposing active state, visibility and prop state, with settable visibility and
/// activator.
/// </summary>
internal interface IMothershipPropView
{
	bool IsActive() ;
	
	MothershipPropState GetPropState() ;
	
	bool IsVisible() ;
	
	void SetVisible(bool visible);

	void SetActivator(Mothership.MothershipPropActivator activator);
}
