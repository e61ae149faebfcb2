/*
 * Stores a score per world type and, once after framework initialization, reports the score for
 * the current world type. The report is a design event carrying the game mode and the whole
 * minutes since the connection start time. A score must be set before the coroutine runs to be
 * reported. If the progress source is not ready then, nothing is sent and the coroutine does not
 * retry.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Svelto.Context;

internal sealed class ProgressReporter : IWaitForFrameworkInitialization
{
	void IWaitForFrameworkInitialization.OnFrameworkInitialized()
	{
		// The coroutine starts here on the injected runner's task collection, so any SetScore call
		// after this point is not reported.
		CoroutineRunner.GetTaskCollection().Add( UpdateScoreInfo());
	}

	[Svelto.IoC.Inject]
	internal PanelControllerService ProgressSource { private get; set; }

	[Svelto.IoC.Inject]
	internal Svelto.ServiceLayer.IServiceRequestFactory RequestFactory { private get; set; }

	[Svelto.IoC.Inject]
	internal PanelControllerService CoroutineRunner { private get; set; }
	
	[Svelto.IoC.Inject]
	internal ConnectionSettings TimeProvider { private get; set; }
	
	public void SetScore( int gameModeWorldType, uint score )
	{
		// The indexer overwrites any earlier score stored for the same world type.
		this.scoreByWorldType[gameModeWorldType] = score;
	}
	
	/// <summary>
	/// Runs one time, when the match's settings are applied; a score set for the match's mode by
	/// then is reported.
	/// </summary>
	private IEnumerator UpdateScoreInfo()
	{
		// Ends the coroutine without reporting.
		if ( this.ProgressSource.IsReady() == false )
			yield break;

		int thisWorldType = this.ProgressSource.GetCurrentId();

		uint score;

		if ( this.scoreByWorldType.TryGetValue( thisWorldType, out score ) )
		{
			// The cast truncates toward zero, so 90 seconds gives 1 minute and anything under a
			// minute gives 0.
			int runTime = (int)(System.DateTime.UtcNow - TimeProvider.GetStartTime()).TotalMinutes;

			GarageStatistics.AddDesignEvent( PanelControllerService.GetGameMode().ToString(), (int)score, runTime );
		}

		// A single yield after the optional report ends the coroutine on its next step.
		yield return null;
	}
	
	Dictionary<int, uint> scoreByWorldType = new Dictionary<int, uint>();
}
