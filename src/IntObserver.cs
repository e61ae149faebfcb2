/// <summary>
/// Observer that carries an int payload to the IntObservable action.
/// </summary>
internal sealed class IntObserver : Svelto.Observer.IntraNamespace.Observer<int>
{
    public IntObserver(IntObservable action) : base(action)
    {
    }
}
