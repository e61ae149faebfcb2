internal interface IFlagState
{

	bool GetFlagA();

	void SetFlagA(bool p0);

	bool GetFlagB();

	void SetFlagB(bool p0);

	/// <summary>
	/// The dispatcher's sender type is IFlagState with an int payload, not the bool flags.
	/// </summary>
	Svelto.ECS.Legacy.Dispatcher<IFlagState, int> GetChangeDispatcher();

}
