/*
 * Wires up the chat UI. The four chat presenters are registered in the injected container and
 * built from it, and the matching views are found under the given root and injected. Each
 * presenter is then bound to its view. Finally the channel hub gets the chat view and a new
 * message handler, and is started. The filter presenter is given the same handler object the hub
 * holds, so both work on one shared instance.
 */
using Svelto.Factories;
using Svelto.IoC;
using UnityEngine;

    internal sealed class ChatInstaller : InstallerBase
    {
        [Inject]
        internal IGameObjectFactory gameObjectFactory { private get; set; }

        [Inject]
        internal IContainer container { private get; set; }

        [Inject]
        internal ChannelHub channelHub { private get; set; }

        public void Install(GameObject root)
        {
            // Each presenter type is bound before it is built, so the container can build it and
            // inject its own dependencies.
            container.BindSelf<ChatInputPresenter>();
            container.BindSelf<ChatHistoryPresenter>();
            container.BindSelf<ChatFilterPresenter>();
            container.BindSelf<ChatChannelTagPresenter>();

            ChatFilterPresenter filterPresenter = container.Build<ChatFilterPresenter>();
            ChatInputPresenter inputPresenter = container.Build<ChatInputPresenter>();
            ChatHistoryPresenter historyPresenter = container.Build<ChatHistoryPresenter>();
            ChatChannelTagPresenter channelTagPresenter = container.Build<ChatChannelTagPresenter>();

            // Passing true lets GetComponentInChildren also find inactive objects. The other views
            // are searched under the chat view, not under the root, so they must sit beneath it in
            // the hierarchy.
            ChatView chatView = container.Inject<ChatView>(root.GetComponentInChildren<ChatView>(true));
            ChatFilterView filterView = container.Inject<ChatFilterView>(chatView.GetComponentInChildren<ChatFilterView>(true));
            ChatInputView inputView = container.Inject<ChatInputView>(chatView.GetComponentInChildren<ChatInputView>(true));
            ChatHistoryView historyView = container.Inject<ChatHistoryView>(chatView.GetComponentInChildren<ChatHistoryView>(true));
            ChatChannelTagView channelTagView = container.Inject<ChatChannelTagView>(chatView.GetComponentInChildren<ChatChannelTagView>(true));

            filterPresenter.Bind(filterView);
            inputPresenter.Bind(inputView);
            historyPresenter.Bind(historyView);
            channelTagPresenter.Bind(channelTagView);

            channelHub.SetChatView(chatView);
            // The handler is built from the hub's current channels. It is assigned before the
            // filter is set and before the hub starts, because both read it back from the hub.
            channelHub.messageHandler = new ChatMessageHandler(channelHub.channels);
            filterPresenter.SetFilter(channelHub.messageHandler);
            channelHub.Start();
        }
    }
