using System;
using UnityEngine;

internal sealed partial class MainCompositionRoot
{
	/// <summary>
	/// The chat: its hub (which keeps the input in free mode while the chat is up and relabels
	/// the chat views on a language change), the services the hub listens to, and the chat GUI
	/// (the field a line is typed in, the history label), built here and handed to the installer
	/// that binds its presenters.
	/// </summary>
	partial void InstallChat()
	{
		_container.BindSelf<LocalizationChangeListener>();
		_container.BindSelf<InputProvider>();
		_container.Bind<ChannelHub>().AsSingle<ModeSwitchController>();

		GameObject chatRoot = new GameObject("Chat");
		GameObject chat = new GameObject("ChatView");
		chat.transform.SetParent(chatRoot.transform);
		chat.AddComponent<ChatView>();
		GameObject filter = new GameObject("ChatFilterView");
		filter.transform.SetParent(chat.transform);
		ChatFilterView filterView = filter.AddComponent<ChatFilterView>();
		filterView.popupList = filter.AddComponent<UIPopupList>();
		filterView.popupListLabel = filter.AddComponent<UILabel>();
		foreach (Type view in new[] { typeof(ChatInputView), typeof(ChatHistoryView), typeof(ChatChannelTagView) })
		{
			GameObject part = new GameObject(view.Name);
			part.transform.SetParent(chat.transform);
			part.AddComponent(view);
		}
		ChatInputView inputView = chat.GetComponentInChildren<ChatInputView>();
		inputView.input = inputView.gameObject.AddComponent<UIInput>();
		ChatHistoryView historyView = chat.GetComponentInChildren<ChatHistoryView>();
		historyView.label = historyView.gameObject.AddComponent<UILabel>();
		_container.Inject(new ChatInstaller()).Install(chatRoot);
	}
}
