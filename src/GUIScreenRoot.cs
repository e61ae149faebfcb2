using System.Collections.Generic;
using Svelto.SignalChain;
using UnityEngine;

namespace Robocraft.GUI
{
	/// <summary>
	/// A screen's root: a message sent to the screen goes to its components of the message's
	/// target name.
	/// </summary>
	internal sealed class GUIScreenRoot : MonoBehaviour, IChainListener
	{
		private readonly List<aka> _components = new List<aka>();

		public void Add(aka component)
		{
			_components.Add(component);
		}

		public void Listen(object message)
		{
			GenericComponentMessage componentMessage = message as GenericComponentMessage;
			if (componentMessage == null)
			{
				return;
			}
			foreach (aka component in _components)
			{
				if (component.GetComponentName() == componentMessage.Target)
				{
					component.HandleMessage(componentMessage);
				}
			}
		}
	}
}
