/// <summary>
/// The same prop members as IMothershipView, without its position listeners.
/// </summary>
internal interface IMothershipPropView
{
	bool IsActive() ;
	
	cic GetPropState() ;
	
	bool IsVisible() ;
	
	void SetVisible(bool p0);

	void SetActivator(Mothership.MothershipPropActivator p0);
}
