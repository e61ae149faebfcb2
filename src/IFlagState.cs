/// <summary>
/// Holds two read-write flags plus a Dispatcher that carries an int for changes.
/// </summary>
internal interface IFlagState
{

	bool GetFlagA();

	void SetFlagA(bool value);

	bool GetFlagB();

	void SetFlagB(bool value);

	Svelto.ECS.Legacy.Dispatcher<IFlagState, int> GetChangeDispatcher();

}
