using Svelto.Context;

/// <summary>
/// The MonoBehaviour that Unity starts the game through: it creates the composition root.
/// </summary>
internal sealed class MainContext : UnityContext<MainCompositionRoot>
{
}
