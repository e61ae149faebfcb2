using System;

namespace SocialServiceLayer.Photon
{
	/// <summary>
	/// A social event handler that tells its listeners one piece of data.
	/// </summary>
	internal abstract class SocialEventHandler<T> : SocialEventHandlerBase
	{
		protected void _DispatchComplete(T data)
		{
			SocialEventHub.Instance().Dispatch<Action<T>>(this, onEvent => onEvent(data));
		}
	}
}
