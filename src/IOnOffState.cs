/// <summary>
/// Holds a read-write on state plus a DispatchOnChange&lt;bool&gt; tied to it.
/// </summary>
internal interface IOnOffState
{

	bool IsOn();

	void SetOn(bool value);

	Svelto.ECS.DispatchOnChange<bool> GetOnChangeDispatcher();
}
