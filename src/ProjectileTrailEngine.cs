/*
 * Runs projectile trails. Add subscribes each node to its projectile's stop dispatcher, and a stop
 * starts a 0.25 second countdown. Each Tick places new trails and counts down, deactivating the
 * projectile at zero. nodesDB must be set before the first Tick or stop event.
 */
using System;
using Svelto.ECS;
using Svelto.Ticker.Legacy;
using UnityEngine;

internal sealed class ProjectileTrailEngine : SingleNodeEngine<ProjectileTrailNode>, IQueryableNodeEngine, ITickable
{
	private Action<IProjectileStopSource, int> _onProjectileStopped;
	private IEngineNodeDB _nodesDB;

	public ProjectileTrailEngine()
	{
		// Kept in a field so Remove unsubscribes the same delegate instance that Add subscribed.
		_onProjectileStopped = (IProjectileStopSource sender, int nodeId) =>
		{
			StartDisableCountdown(GetNodesDB().QueryNode<ProjectileTrailNode>(nodeId));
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
		var nodes = GetNodesDB().QueryNodes<ProjectileTrailNode>();
		for (int i = 0; i < nodes.Count; i++)
		{
			UpdateTrailPosition(nodes[i]);
			UpdateDisableCountdown(nodes[i], deltaTime);
		}
	}

	protected override void Add(ProjectileTrailNode node)
	{
		node.stopSource.GetStoppedDispatcher().subscribers += _onProjectileStopped;
	}

	protected override void Remove(ProjectileTrailNode node)
	{
		node.stopSource.GetStoppedDispatcher().subscribers -= _onProjectileStopped;
	}

	private void UpdateTrailPosition(ProjectileTrailNode node)
	{
		Transform transform = node.projectile.transform;
		if (transform.gameObject.activeInHierarchy)
		{
			// Frame 0 puts the trail 0.2 units along the direction from the start point, or from
			// the fallback point if the two are under 0.2 apart. Frame 1 snaps the trail to local
			// zero, and later frames leave it alone.
			if (node.trail.frameCount == 0)
			{
				ITrailStart trailStart = node.trailStart;
				Vector3 position = trailStart.GetStartPoint() + trailStart.GetDirection() * 0.2f;
				if (Vector3.Distance(position, trailStart.GetFallbackPoint()) < 0.2f)
				{
					position = trailStart.GetFallbackPoint() + trailStart.GetDirection() * 0.2f;
				}
				node.trail.trailRendererObject.transform.position = position;
				node.trail.frameCount++;
			}
			else if (node.trail.frameCount == 1)
			{
				node.trail.trailRendererObject.transform.localPosition = Vector3.zero;
				node.trail.frameCount++;
			}
		}
	}

	private void DisableTrail(ProjectileTrailNode node)
	{
		Transform transform = node.projectile.transform;
		node.trail.projectileTrail.Clear();
		transform.gameObject.SetActive(false);
		// Resetting to 0 makes the next activation place the trail again.
		node.trail.frameCount = 0;
	}

	private void StartDisableCountdown(ProjectileTrailNode node)
	{
		node.trail.disableCountdown = 0.25f;
	}

	private void UpdateDisableCountdown(ProjectileTrailNode node, float deltaTime)
	{
		IProjectileTrail trail = node.trail;
		if (trail.disableCountdown > 0f)
		{
			// With 0.1 second ticks the value goes 0.25, 0.15, 0.05, -0.05, and the third tick
			// disables the trail. The value then stays at or below 0.
			trail.disableCountdown -= deltaTime;
			if (trail.disableCountdown <= 0f)
			{
				DisableTrail(node);
			}
		}
	}
}
