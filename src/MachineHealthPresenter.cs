/*
 * Keeps the colour of machine cells in step with block health. Once injection finishes, it
 * subscribes to batch updates and to damage and heal events, and sets two shader keywords. Damage
 * and heal events both resolve the target machine's grid through the two lookup services, then
 * feed the same per-block update that a batch uses. OnFrameworkDestroyed removes the three
 * subscriptions.
 */
using System;
using Simulation;
using Simulation.Hardware.Weapons;
using Svelto.Context;
using Svelto.DataStructures;
using Svelto.IoC;
using UnityEngine;

internal sealed class MachineHealthPresenter : IWaitForFrameworkDestruction, IDependenciesInjectedListener
{
    DestructionEventBus _messageDispatcher;
    MachineLookupService _machineLookup;
    WeaponEventHub _weaponEvents;
    BlockLookupService _machineRegistry;

    void IDependenciesInjectedListener.OnDependenciesInjected()
    {
        MessageDispatcher.Subscribe(new Action<BatchUpdateData>(OnBatchUpdate));
        WeaponEvents.RegisterOnDamage(new Action<int, int, FasterList<BlockInfo>, TargetType>(OnBlocksChanged));
        WeaponEvents.RegisterOnHeal(new Action<int, int, FasterList<BlockInfo>, TargetType>(OnBlocksChanged));
        SetShaderKeywords();
    }

    [Inject]
    internal DestructionEventBus MessageDispatcher
    {
        private get { return _messageDispatcher; }
        set { _messageDispatcher = value; }
    }

    [Inject]
    internal MachineLookupService MachineLookup
    {
        private get { return _machineLookup; }
        set { _machineLookup = value; }
    }

    [Inject]
    internal WeaponEventHub WeaponEvents
    {
        private get { return _weaponEvents; }
        set { _weaponEvents = value; }
    }

    [Inject]
    internal BlockLookupService MachineRegistry
    {
        private get { return _machineRegistry; }
        set { _machineRegistry = value; }
    }

    void SetShaderKeywords()
    {
        Shader.DisableKeyword(StringTable2.GetString(302705811));
        Shader.EnableKeyword(StringTable2.GetString(302705805));
    }

    void OnBlocksChanged(int shooterId, int targetId, FasterList<BlockInfo> blocks, TargetType targetType)
    {
        UpdateHealth(shooterId, targetId, blocks, targetType);
    }

    void UpdateHealth(int shooterId, int targetId, FasterList<BlockInfo> blocks, TargetType targetType)
    {
        // The target's id and type give the player id, which, together with the same type, selects
        // the grid holding the changed blocks.
        int machineId = MachineLookup.GetPlayerId(targetType, targetId);
        IMachineGridView grid = MachineRegistry.GetMachineGrid(targetType, machineId);
        UpdateHealth(grid, blocks);
    }

    void UpdateHealth(IMachineGridView grid, FasterList<BlockInfo> blocks)
    {
        for (int i = 0; i < blocks.Count; i++)
        {
            BlockInfo block = blocks[i];

            // Batchable blocks are skipped; only the other blocks get their cell's colour updater
            // set here.
            if (!block.GetBlockData().isBatchable)
            {
                GameObject cell = grid.GetCellObject(block.GridPosition);
                // Casting before dividing keeps the fraction: 30 of 100 health gives 0.3, not the
                // 0 that integer division would give.
                float healthRatio = (float)block.CurrentHealth / block.MaxHealth;

                if (healthRatio < 1f)
                {
                    // Any damaged block shows at most 0.8, so 95 of 100 health shows 0.8, while
                    // full health stays exactly 1.
                    healthRatio = Math.Min(healthRatio, 0.8f);
                }

                // Every non-batchable cell object is expected to carry a MachinePartColorUpdater
                // component.
                cell.GetComponent<MachinePartColorUpdater>().SetHealth(healthRatio);
            }
        }
    }

    void OnBatchUpdate(BatchUpdateData data)
    {
        UpdateHealth(data.Grid, data.cubes);
    }

    public void OnFrameworkDestroyed()
    {
        MessageDispatcher.Unsubscribe(new Action<BatchUpdateData>(OnBatchUpdate));
        WeaponEvents.UnregisterOnDamage(new Action<int, int, FasterList<BlockInfo>, TargetType>(OnBlocksChanged));
        WeaponEvents.UnregisterOnHeal(new Action<int, int, FasterList<BlockInfo>, TargetType>(OnBlocksChanged));
    }
}
