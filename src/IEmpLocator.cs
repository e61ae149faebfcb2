using UnityEngine;

/// <summary>
/// The object that marks an EMP while it counts down.
/// </summary>
internal interface IEmpLocator
{
	GameObject empLocatorObject { get; }
}
