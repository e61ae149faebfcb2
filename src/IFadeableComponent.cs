/// <summary>
/// Component with a fade-away speed and a read-write current alpha.
/// </summary>
internal interface IFadeableComponent : Svelto.ES.Legacy.IComponent
{
	float GetFadeAwaySpeed();

	float GetCurrentAlpha();

	void SetCurrentAlpha(float alpha);

}
