using Svelto.ServiceLayer;

/// <summary>
/// Loads another player's robot into test mode at a spawning point.
/// </summary>
internal sealed class LoadEnemyRobotToTestMode : IServiceRequest
{
	private int _eventPriority;
	private int _robotId;
	private string _owner;
	private HubCachedRobotData _robot;
	private SpawningPoint _spawningPoint;

	public void Initialize(int eventPriority, int robotId, string owner, HubCachedRobotData robot, SpawningPoint spawningPoint)
	{
		_eventPriority = eventPriority;
		_robotId = robotId;
		_owner = owner;
		_robot = robot;
		_spawningPoint = spawningPoint;
	}

	public void Execute()
	{
	}
}
