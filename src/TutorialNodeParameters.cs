/*
 * Declares five empty Message subclasses; none carries a field, so the runtime type of a message
 * sent is all that tells them apart.
 */
namespace PlayMaker.Tutorial
{
	internal sealed class LaunchIntoTestModeNodeInputParameters : Message
	{
	}

	internal sealed class SwitchIntoBuildModeNodeInputParameters : Message
	{
	}

	internal sealed class ChangeToolModeNodeInputParameters : Message
	{
	}

	internal sealed class FinishedReachedTutorialNodeInputParameters : Message
	{
	}

	internal sealed class SpawnEnemyIntoTestModeNodeParameters : Message
	{
	}
}
