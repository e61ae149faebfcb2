using Svelto.ES.Legacy;

/// <summary>
/// Input-listening component with a parameterless PlayEffect call.
/// </summary>
internal interface IVisualEffect : IComponent, IInputListener
{
	void PlayEffect();
}
