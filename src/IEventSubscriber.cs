internal interface IEventSubscriber
{

	void AddIntListener(System.Action<int> p0);

	void RemoveIntListener(System.Action<int> p0);

	void AddIntStringListener(System.Action<int, string> p0);

	void RemoveIntStringListener(System.Action<int, string> p0);

	void AddIntIntListener(System.Action<int, int> p0);

	void RemoveIntIntListener(System.Action<int, int> p0);

	/// <summary>
	/// Only the (int, int) event has a raise method in this interface.
	/// </summary>
	void RaiseIntIntEvent(int p0, int p1);

}
