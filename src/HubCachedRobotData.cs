using UnityEngine;

/// <summary>
/// A robot kept from the hub, frame by frame.
/// </summary>
internal sealed class HubCachedRobotData
{
	public Frame[] Frames;

	internal sealed class Frame
	{
		public Rigidbody robot;
	}
}
