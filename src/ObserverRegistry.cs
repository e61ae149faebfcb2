using Svelto.Observer;

/// <summary>
/// Passes on the launch parameters that owners' launchers set.
/// </summary>
internal sealed class ObserverRegistry : Observer<LaunchParams>
{
	public ObserverRegistry(Observable<LaunchParams> launchParams) : base(launchParams)
	{
	}
}
