using Svelto.Observer;

/// <summary>
/// Tells the ghost cube's listeners why its placement is refused (None when it is allowed).
/// </summary>
internal sealed class InvalidPlacementObservable : Observable<InvalidPlacementType>
{
}
