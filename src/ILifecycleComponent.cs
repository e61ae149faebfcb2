/// <summary>
/// Component and input listener with a Tick method that takes no arguments.
/// </summary>
internal interface ILifecycleComponent : Svelto.ES.Legacy.IComponent, IInputListener
{

	void Tick();
}
