using Svelto.SignalChain;
using UnityEngine;

namespace Robocraft.GUI
{
	/// <summary>
	/// A GUI component's view: the messages that reach it go to its component, and it sends its
	/// component's messages up to the views above it until one consumes them.
	/// </summary>
	internal class GenericComponentViewBase : MonoBehaviour, IGenericComponentView, IChainListener
	{
		internal GenericComponentBase component;

		public void Listen(object message)
		{
			GenericComponentMessage componentMessage = message as GenericComponentMessage;
			if (component != null && componentMessage != null)
			{
				component.HandleMessage(componentMessage);
			}
		}

		/// <summary>
		/// A click on a button's view is the button's ButtonClicked, sent under its name.
		/// </summary>
		private void OnClick()
		{
			if (component is ButtonComponent)
			{
				BubbleMessageUp(new GenericComponentMessage(MessageType.ButtonClicked, component.GetComponentName(), string.Empty));
			}
		}

		public void BubbleMessageUp(GenericComponentMessage message)
		{
			for (Transform node = transform.parent; node != null && !message.IsConsumed(); node = node.parent)
			{
				IChainListener listener = node.GetComponent<IChainListener>();
				if (listener != null)
				{
					listener.Listen(message);
				}
			}
		}
	}
}
