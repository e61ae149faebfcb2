using System;
using Svelto.ECS;
using Svelto.Ticker.Legacy;
using UnityEngine;

internal sealed class ProjectileTrailEngine : SingleNodeEngine<bog>, IQueryableNodeEngine, ITickable
{
	private Action<bip, int> _onProjectileStopped;
	private IEngineNodeDB _nodesDB;

	public ProjectileTrailEngine()
	{
		// Projectile stop events arrive with a node id, so the node is looked up again before its
		// countdown starts.
		_onProjectileStopped = (bip sender, int nodeId) =>
		{
			StartDisableCountdown(GetNodesDB().QueryNode<bog>(nodeId));
		};
	}

	public IEngineNodeDB nodesDB
	{
		set { _nodesDB = value; }
	}

	private IEngineNodeDB GetNodesDB()
	{
		return _nodesDB;
	}

	public void Tick(float deltaTime)
	{
		var nodes = GetNodesDB().QueryNodes<bog>();
		for (int i = 0; i < nodes.Count; i++)
		{
			UpdateTrailPosition(nodes[i]);
			UpdateDisableCountdown(nodes[i], deltaTime);
		}
	}

	/// <summary>
	/// Each node's source is subscribed here and unsubscribed in Remove, so the shared handler does
	/// not outlive the node.
	/// </summary>
	protected override void Add(bog node)
	{
		node.wzs.__na6596a8d81d9a4e06c98a767().subscribers += _onProjectileStopped;
	}

	protected override void Remove(bog node)
	{
		node.wzs.__na6596a8d81d9a4e06c98a767().subscribers -= _onProjectileStopped;
	}

	/// <summary>
	/// On its first active frame the trail is put 0.2 units along the projectile's direction from
	/// one point, or from the other point if that spot lies within 0.2 of it; on the next frame it
	/// goes back under its parent.
	/// </summary>
	private void UpdateTrailPosition(bog node)
	{
		Transform transform = node.wzr.T;
		if (transform.gameObject.activeInHierarchy)
		{
			if (node.wzt.frameCount == 0)
			{
				nd trailStart = node.wzu;
				Vector3 position = trailStart.__n32043f314beaee96c14f5316() + trailStart.__nbe81426604bb00bec268df40() * 0.2f;
				if (Vector3.Distance(position, trailStart.__n56bcff3f812c821f52b572af()) < 0.2f)
				{
					position = trailStart.__n56bcff3f812c821f52b572af() + trailStart.__nbe81426604bb00bec268df40() * 0.2f;
				}
				node.wzt.trailRendererObject.transform.position = position;
				node.wzt.frameCount++;
			}
			else if (node.wzt.frameCount == 1)
			{
				node.wzt.trailRendererObject.transform.localPosition = Vector3.zero;
				node.wzt.frameCount++;
			}
		}
	}

	private void DisableTrail(bog node)
	{
		Transform transform = node.wzr.T;
		// The trail is cleared before hiding and the frame count reset, so reactivation places it
		// again from scratch.
		node.wzt.projectileTrail.Clear();
		transform.gameObject.SetActive(false);
		node.wzt.frameCount = 0;
	}

	private void StartDisableCountdown(bog node)
	{
		// The trail lingers 0.25 seconds after the projectile stops; for example at 60 fps that is
		// about 15 ticks.
		node.wzt.disableCountdown = 0.25f;
	}

	private void UpdateDisableCountdown(bog node, float deltaTime)
	{
		dtc trail = node.wzt;
		// A countdown of zero or less means none is running.
		if (trail.disableCountdown > 0f)
		{
			trail.disableCountdown -= deltaTime;
			if (trail.disableCountdown <= 0f)
			{
				DisableTrail(node);
			}
		}
	}
}
