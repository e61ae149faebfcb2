using Rewired;
/// <summary>
/// Lifecycle of a Rewired input source: initialize, poll, connection check, reset and release. It
/// can also apply a controller map for a given controller type and action element map.
/// </summary>
internal interface IRewiredInput
{
	void Initialize();

	void Poll();

	bool IsConnected();

	void Reset();

	void Release();

	void ApplyControllerMap(int p0, ControllerType controllerType, ControllerMap controllerMap, ActionElementMap actionElementMap);

}
