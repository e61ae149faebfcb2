/*
 * Component setting a seconds label with visibility and playing auto-regen animations.
 */
using Svelto.ES.Legacy;

internal interface ITimerAnimator : IComponent
{
	void SetTimerLabel(int seconds, bool visible);
	void PlayFirstAutoRegenAnimation();
	void PlaySecondAutoRegenAnimation();
	void StopSecondAutoRegenAnimation();
}
