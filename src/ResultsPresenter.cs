/// <summary>
/// The end-of-match results panel: the results it was given and whether it is up.
/// </summary>
internal sealed class ResultsPresenter
{
	internal int[] results;
	internal bool shown;

	public void SetResults(int[] matchResults)
	{
		results = matchResults;
	}

	public void Show()
	{
		shown = true;
	}
}
