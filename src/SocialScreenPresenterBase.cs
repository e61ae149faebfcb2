using System;
using Robocraft.GUI;
using Svelto.IoC;

/// <summary>
/// A section of the friends screen. The screen that hosts it hands it the messages of its GUI
/// components, the social messages and any other message, and passes what the section dispatches
/// down to the section's components.
/// </summary>
internal abstract class SocialScreenPresenterBase
{
	[Inject]
	internal SocialMessageSender SocialMessageDispatcher { get; set; }

	public event Action<GenericComponentMessage> genericMessageDispatched;

	public abstract FriendSectionType GetSectionType();

	public abstract void OnSocialMessage(SocialMessage message);

	public abstract void HandleGenericMessage(GenericComponentMessage message);

	public abstract void HandleMessage(object message);

	public abstract void Initialize();

	public abstract void BindView(FriendSectionViewBase view);

	protected void DispatchGenericMessage(GenericComponentMessage message)
	{
		if (genericMessageDispatched != null)
		{
			genericMessageDispatched(message);
		}
	}
}
