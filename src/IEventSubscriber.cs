/// <summary>
/// Add and remove pairs for listeners that take an int, an int and a string, or two ints. Only the
/// two-int event has a public raise method.
/// </summary>
internal interface IEventSubscriber
{

	void AddIntListener(System.Action<int> listener);

	void RemoveIntListener(System.Action<int> listener);

	void AddIntStringListener(System.Action<int, string> listener);

	void RemoveIntStringListener(System.Action<int, string> listener);

	void AddIntIntListener(System.Action<int, int> listener);

	void RemoveIntIntListener(System.Action<int, int> listener);

	void RaiseIntIntEvent(int p0, int p1);

}
