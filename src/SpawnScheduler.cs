/*
 * Listens for free spawn points after injection and, for machines registered as player targets,
 * runs a routine that waits the given seconds and then asks FrameEventSource to spawn that
 * machine. StartSession runs a session-start command built once at injection, carrying the current
 * username. Framework teardown removes the listener and stops the stored routine.
 */
using System.Collections;
using UnityEngine;
using Svelto.Context;
using Svelto.IoC;
using Svelto.Tasks;
using Simulation.Hardware.Weapons;
using Authentication;

class SpawnScheduler : IWaitForFrameworkDestruction, IDependenciesInjectedListener
{
    void IDependenciesInjectedListener.OnDependenciesInjected()
    {
        // The listener added here is removed in OnFrameworkDestroyed, and the command built here
        // is reused by every StartSession call.
        FrameEvents.AddSpawnPointListener(OnSpawnPointFree);

        _sessionStartCommand = ContextFactory.Build<SessionStartCommand>();
    }

    [Inject]
	internal FrameEventSource    FrameEvents         { private get { return _frameEvents;         } set { _frameEvents         = value; } }

	[Inject]
	internal BlockLookupService  PlayerData          { private get { return _playerData;          } set { _playerData          = value; } }

	[Inject]
	internal TargetRegistry      TargetRegistry      { private get { return _targetRegistry;      } set { _targetRegistry      = value; } }

	[Inject]
    internal CommandFactory      ContextFactory      { private get { return _contextFactory;      } set { _contextFactory      = value; } }

    public void OnFrameworkDestroyed()
    {
        FrameEvents.RemoveSpawnPointListener(OnSpawnPointFree);
        if (_startSpawnCoroutine != null)
            _startSpawnCoroutine.Stop();
    }

    public virtual void StartSession()
    {
		_sessionStartCommand.Inject( new UserSessionData( User.Instance().Username ) );
		_sessionStartCommand.Execute ();
    }

	void OnSpawnPointFree( int machineId, int waitSeconds )
	{
		// Machines that are not player targets get no spawn routine.
		if ( TargetRegistry.IsTargetOfType( TargetType.Player, machineId ) )
		{
			// Each call stores its new routine in _startSpawnCoroutine, so the field holds the
			// routine from the latest call.
			_startSpawnCoroutine = TaskRunner.Instance.AllocateNewTaskRoutine().SetEnumeratorProvider(() => StartSpawning(machineId, waitSeconds));
			_startSpawnCoroutine.Start(null, null);
		}
	}

	/// <summary>
	/// waitSeconds is compared against accumulated seconds, not counted frames: a value of 3 waits
	/// about three seconds whatever the frame rate. Zero or negative spawns on the first step.
	/// </summary>
	private IEnumerator StartSpawning(int machineId, int waitSeconds)
	{
		float timeSinceStart = 0.0f;

		while (timeSinceStart < waitSeconds)
		{
			// Time.deltaTime adds real frame durations: at 30 frames per second, a three-second
			// wait takes about 90 steps.
			timeSinceStart += Time.deltaTime;
			yield return null;
		}

		// The spawn request is sent once, after the loop ends, and the routine then finishes.
		FrameEvents.SpawnEntity(machineId);
	}

	private       SessionStartCommand _sessionStartCommand;
	private       ITaskRoutine        _startSpawnCoroutine;

	FrameEventSource                    _frameEvents;
	BlockLookupService                  _playerData;
	TargetRegistry                      _targetRegistry;
	CommandFactory                      _contextFactory;
}
