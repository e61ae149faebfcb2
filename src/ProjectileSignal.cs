using Svelto.Observer;

/// <summary>
/// Tells of each shot of the local player's with the shot's signal strength.
/// </summary>
internal sealed class ProjectileSignal : Observable<float>
{
}
