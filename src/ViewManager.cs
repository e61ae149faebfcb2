/// <summary>
/// Remembers whether the player finished signing in to the store before it was closed.
/// </summary>
internal sealed class ViewManager
{
	public bool storeSignedIn { get; private set; }

	public void SetStoreSignedIn(bool hasFinishedAuthenticating)
	{
		storeSignedIn = hasFinishedAuthenticating;
	}
}
