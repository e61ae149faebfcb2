/*
 * Observable of NetworkStatus values that adds nothing to its Observable<NetworkStatus> base.
 */
using Svelto.Observer;

internal sealed class NetworkStatusObservable : Observable<NetworkStatus>
{
}
