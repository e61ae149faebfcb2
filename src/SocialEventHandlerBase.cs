using System;
using ExitGames.Client.Photon;

namespace SocialServiceLayer.Photon
{
	/// <summary>
	/// A social event handler: it reads its event and tells the listeners that are registered under
	/// it. This one tells them without data; the generic bases tell them with data.
	/// </summary>
	internal abstract class SocialEventHandlerBase : IEventHandler
	{
		public abstract SocialEventCode GetEventCode();

		protected abstract void OnEventReceived(EventData eventData);

		void IEventHandler.OnEventReceived(EventData eventData)
		{
			OnEventReceived(eventData);
		}

		protected void RecalculatePlatoon()
		{
			SocialEventHub.Instance().Dispatch<Action>(this, onEvent => onEvent());
		}
	}
}
