using System;

namespace SocialServiceLayer.Photon
{
	/// <summary>
	/// A social event handler that tells its listeners two pieces of data.
	/// </summary>
	internal abstract class PlatoonEventHandlerBase<T1, T2> : SocialEventHandlerBase
	{
		protected void DispatchEvent(T1 first, T2 second)
		{
			SocialEventHub.Instance().Dispatch<Action<T1, T2>>(this, onEvent => onEvent(first, second));
		}
	}
}
