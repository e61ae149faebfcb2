/// <summary>
/// The simulation tutorial's screen.
/// </summary>
internal sealed class SimulationTutorialScreen : TutorialScreenBase
{
	public void Show()
	{
		gameObject.SetActive(true);
	}

	public void HideScreen()
	{
		gameObject.SetActive(false);
	}

	public bool IsActive()
	{
		return gameObject.activeSelf;
	}
}
