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
		private readonly List<GenericComponentBase> _components = new List<GenericComponentBase>();

		public void Add(GenericComponentBase component)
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
			foreach (GenericComponentBase component in _components)
			{
				if (component.GetComponentName() == componentMessage.Target)
				{
					component.HandleMessage(componentMessage);
				}
			}
		}
	}
}
