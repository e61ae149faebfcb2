/*
 * Drives each machine's lift sound from its crane nodes. Cranes are grouped by owning machine id
 * as they are added or removed. On each add, remove or direction change, the machine's audio is
 * recomputed from how many of its cranes have a non-negative direction and their average audio
 * level. PlayAudio stops the sound when no crane is active and otherwise plays an event chosen by
 * the rounded level. Every tick pushes lowering, lifting and power parameters to each playing lift
 * sound. The node DB must be assigned through the nodesDB setter before nodes are added or Tick
 * runs, since those paths look nodes up through it.
 */
using System;
using System.Collections.Generic;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.Ticker.Legacy;
using UnityEngine;

internal sealed class CraneAudioEngine : SingleNodeEngine<CraneNode>, IEngine, IQueryableNodeEngine, ITickable, ITickableBase
{
    /// <summary>
    /// The values last sent to each machine's sound, by machine id.
    /// </summary>
    private Dictionary<int, float> _lastLowering = new Dictionary<int, float>();
    /// <summary>
    /// Last lifting and power values sent, cached per machine in the same way as the lowering
    /// values.
    /// </summary>
    private Dictionary<int, float> _lastLifting = new Dictionary<int, float>();
    private Dictionary<int, float> _lastPower = new Dictionary<int, float>();
    private IEngineNodeDB _nodesDB;
    /// <summary>
    /// Cranes of each machine keyed by machine id; 20 is only the dictionary's starting capacity.
    /// </summary>
    private Dictionary<int, FasterList<CraneNode>> _cranesByMachine = new Dictionary<int, FasterList<CraneNode>>(20);

    protected override void Add(CraneNode node)
    {
        FasterList<CraneNode> cranes;
        // The first crane of a machine creates that machine's list.
        if (!this._cranesByMachine.TryGetValue(node.ownerMachine.GetMachineId(), out cranes))
        {
            cranes = new FasterList<CraneNode>();
            this._cranesByMachine[node.ownerMachine.GetMachineId()] = cranes;
        }
        cranes.Add(node);
        // Recomputing on add lets a new crane start or change the machine's sound at once.
        this.UpdateMachineAudio(cranes, node.ownerMachine.GetMachineId());
        node.direction.thrusterValueChanged.subscribers += new Action<DirectionSource, int>(this.OnDirectionChanged);
    }

    protected override void Remove(CraneNode node)
    {
        FasterList<CraneNode> cranes;
        if (this._cranesByMachine.TryGetValue(node.ownerMachine.GetMachineId(), out cranes))
        {
            cranes.UnorderredRemove(node);
        }
        this.UpdateMachineAudio(cranes, node.ownerMachine.GetMachineId());
        // Removal uses a new delegate for the same method; C# delegate removal matches it by
        // target and method.
        node.direction.thrusterValueChanged.subscribers -= new Action<DirectionSource, int>(this.OnDirectionChanged);
    }

    private void OnDirectionChanged(DirectionSource source, int nodeId)
    {
        CraneNode node;
        // The event carries the node id; nodes no longer in the DB are ignored.
        if (this.GetNodesDB().QueryNode<CraneNode>(nodeId, out node))
        {
            FasterList<CraneNode> cranes;
            if (!this._cranesByMachine.TryGetValue(node.ownerMachine.GetMachineId(), out cranes))
            {
                cranes.UnorderredRemove(node);
            }
            this.UpdateMachineAudio(cranes, node.ownerMachine.GetMachineId());
        }
    }

    private void UpdateMachineAudio(FasterList<CraneNode> cranes, int machineId)
    {
        // Example: active cranes with levels 1, 2 and 4 give activeCount 3 and average 7/3, which
        // PlayAudio rounds to 2.
        int activeCount = 0;
        float totalLevel = 0f;
        for (int i = 0; i < cranes.Count; i++)
        {
            CraneNode crane = cranes[i];
            // Only cranes of this machine whose direction is not negative count as active.
            if (crane.ownerMachine.GetMachineId() == machineId && !crane.direction.isNegative())
            {
                activeCount++;
                totalLevel += crane.audioLevel.audioLevel;
            }
        }
        // With no active crane the float division yields NaN, but PlayAudio stops the sound on a
        // zero count before it reads the average.
        this.PlayAudio(activeCount, totalLevel / activeCount, machineId);
    }

    public void Tick(float deltaTime)
    {
        // Lift audio nodes are looked up by machine id in PlayAudio, so node.ID here is the same
        // key that PlayAudio clears from the last-value caches.
        FasterReadOnlyListCast<INode, MachineLiftAudioNode> nodes = this.GetNodesDB().QueryNodes<MachineLiftAudioNode>();
        for (int i = 0; i < nodes.Count; i++)
        {
            MachineLiftAudioNode node = nodes[i];
            IPlayingAudio audio = node.playingAudio;
            // A machine with no sound playing is skipped; later machines are still updated.
            if (audio.playingAudio == string.Empty)
            {
                continue;
            }
            GameObject audioObject = node.audioObject.audioGO;
            LiftState liftState = node.liftState;
            float power = node.power.power;
            float lowering = 0f;
            float lifting = 0f;
            // At most one of lifting and lowering gets the power: lifting wins when both flags are
            // set, and both stay 0 when neither is.
            if (liftState.lifting)
            {
                lifting = power;
            }
            else if (liftState.lowering)
            {
                lowering = power;
            }
            // Each machine keeps its own last values, so parameters are resent only when one of
            // its values changes or its sound has not had them yet.
            float last;
            if (!this._lastLowering.TryGetValue(node.ID, out last) || lowering != last)
            {
                Fabric.EventManager.Instance.SetParameter(audio.playingAudio, StringTable2.GetString(302736210), lowering, audioObject);
                this._lastLowering[node.ID] = lowering;
            }
            if (!this._lastLifting.TryGetValue(node.ID, out last) || lifting != last)
            {
                Fabric.EventManager.Instance.SetParameter(audio.playingAudio, StringTable2.GetString(302736226), lifting, audioObject);
                this._lastLifting[node.ID] = lifting;
            }
            if (!this._lastPower.TryGetValue(node.ID, out last) || power != last)
            {
                Fabric.EventManager.Instance.SetParameter(audio.playingAudio, StringTable2.GetString(302700519), power, audioObject);
                this._lastPower[node.ID] = power;
            }
        }
    }

    private void PlayAudio(int activeCount, float averageLevel, int machineId)
    {
        // Without an event manager, no sound can be posted, so nothing changes, including the
        // stored level.
        if (Fabric.EventManager.Instance == null)
        {
            return;
        }
        MachineLiftAudioNode node;
        // Machines without a lift audio node are skipped.
        if (this.GetNodesDB().QueryNode<MachineLiftAudioNode>(machineId, out node))
        {
            IPlayingAudio audio = node.playingAudio;
            GameObject audioObject = node.audioObject.audioGO;
            if (activeCount == 0)
            {
                Fabric.EventManager.Instance.PostEvent(audio.playingAudio, Fabric.EventAction.StopSound, null, audioObject);
                // Clearing the name makes Tick skip this machine until a sound is started again.
                audio.playingAudio = string.Empty;
                return;
            }
            // The rounded average is stored on the machine's node and becomes the event name's
            // suffix, so a level of 2 yields the shared prefix followed by "2".
            node.audioLevel.audioLevel = Mathf.RoundToInt(averageLevel);
            string eventName = FastConcatUtility.FastConcat(StringTable2.GetString(302736240), node.audioLevel.audioLevel.ToString());
            // The event is restarted only when the level changes, so the same sound is not
            // restarted; a restarted sound gets all its parameters on the next tick.
            if (eventName != audio.playingAudio)
            {
                Fabric.EventManager.Instance.PostEvent(audio.playingAudio, Fabric.EventAction.StopSound, null, audioObject);
                audio.playingAudio = eventName;
                Fabric.EventManager.Instance.PostEvent(audio.playingAudio, Fabric.EventAction.PlaySound, null, audioObject);
                this._lastLowering.Remove(machineId);
                this._lastLifting.Remove(machineId);
                this._lastPower.Remove(machineId);
            }
        }
    }

    private IEngineNodeDB GetNodesDB()
    {
        return this._nodesDB;
    }

    /// <summary>
    /// Write-only entry point for the node DB; GetNodesDB reads it back for every lookup.
    /// </summary>
    public IEngineNodeDB nodesDB
    {
        set
        {
            this._nodesDB = value;
        }
    }
}
