using System;
using Robocraft.GUI;

/// <summary>
/// A tab of the clan screen. The screen that hosts it makes its service, binds its view, hands it
/// the messages of its GUI components and the social messages, and passes what the tab dispatches
/// down to the tab's components.
/// </summary>
internal abstract class ClanTabBase
{
	public event Action<GenericComponentMessage> genericMessageDispatched;

	public abstract ClanSectionType GetSectionType();

	public abstract void HandleGenericMessage(GenericComponentMessage message);

	public abstract void OnSocialMessage(SocialMessage message);

	public abstract void CreateService();

	public abstract void BindView(ClanSectionViewBase view);

	protected void DispatchGenericMessage(GenericComponentMessage message)
	{
		if (genericMessageDispatched != null)
		{
			genericMessageDispatched(message);
		}
	}
}
