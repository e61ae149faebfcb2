using Svelto.Observer;

/// <summary>
/// Observable of int changes that IntObserver watches.
/// </summary>
internal sealed class IntObservable : Observable<int>
{
}
