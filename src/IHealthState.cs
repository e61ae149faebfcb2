/*
 * Health, lives and armor accessors plus an int-payload Dispatcher returned by
 * GetDamageDispatcher.
 */
using Svelto.ECS.Legacy;

internal interface IHealthState
{
	Dispatcher<IHealthState, int> GetDamageDispatcher();
	float GetHealth();
	void SetHealth(float health);
	int GetLives();
	void SetLives(int lives);
	float GetArmor();
	void SetArmor(float armor);
}
