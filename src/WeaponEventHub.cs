using System;
using Simulation.Hardware.Weapons;
using Svelto.DataStructures;

/// <summary>
/// Tells its listeners when blocks of a target are damaged or healed: the shooter's id, the
/// target's id, the blocks and the target's type.
/// </summary>
internal sealed class WeaponEventHub
{
	private Action<int, int, FasterList<BlockInfo>, TargetType> _onDamage = delegate { };
	private Action<int, int, FasterList<BlockInfo>, TargetType> _onHeal = delegate { };

	public void RegisterOnDamage(Action<int, int, FasterList<BlockInfo>, TargetType> listener)
	{
		_onDamage += listener;
	}

	public void UnregisterOnDamage(Action<int, int, FasterList<BlockInfo>, TargetType> listener)
	{
		_onDamage -= listener;
	}

	public void RegisterOnHeal(Action<int, int, FasterList<BlockInfo>, TargetType> listener)
	{
		_onHeal += listener;
	}

	public void UnregisterOnHeal(Action<int, int, FasterList<BlockInfo>, TargetType> listener)
	{
		_onHeal -= listener;
	}

	public void DispatchDamage(int shooterId, int targetId, FasterList<BlockInfo> blocks, TargetType targetType)
	{
		_onDamage(shooterId, targetId, blocks, targetType);
	}

	public void DispatchHeal(int shooterId, int targetId, FasterList<BlockInfo> blocks, TargetType targetType)
	{
		_onHeal(shooterId, targetId, blocks, targetType);
	}
}
