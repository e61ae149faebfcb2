/*
 * Holds an enabled flag and a threshold, both settable, plus dispatchers for a bxb value and an
 * int index.
 */
using Svelto.ECS.Legacy;
internal interface PlayerInput
{
	bool GetEnabled();
	void SetEnabled(bool enabled);
	float GetThreshold();
	void SetThreshold(float value);
	Dispatcher<PlayerInput, bxb> GetConfigDispatcher();
	Dispatcher<PlayerInput, int> GetIndexDispatcher();
}
