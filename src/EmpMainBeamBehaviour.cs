using UnityEngine;

/// <summary>
/// An EMP beam effect: it plays at the speed it is given, and belongs to the pool it came from.
/// </summary>
internal sealed class EmpMainBeamBehaviour : MonoBehaviour
{
	internal float animationSpeed;
	private Simulation.EmpMainBeamPool _pool;

	public void SetAnimationSpeed(float speed)
	{
		animationSpeed = speed;
	}

	public void SetPool(Simulation.EmpMainBeamPool pool)
	{
		_pool = pool;
	}
}
