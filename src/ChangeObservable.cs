/*
 * Declares a concrete observable that passes ChangeData values to its observers.
 */
using Svelto.Observer;
internal sealed class ChangeObservable : Observable<ChangeData>
{
	public ChangeObservable()
	{
	}
}
