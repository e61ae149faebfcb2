/// <summary>
/// Observer that carries an int payload to the hm action.
/// </summary>
internal sealed class IntObserver : Svelto.Observer.IntraNamespace.Observer<int>
{
    public IntObserver(hm action) : base(action)
    {
    }
}
