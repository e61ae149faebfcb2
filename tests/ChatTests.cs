using System.Collections.Generic;
using UnityEngine;
using Xunit;

public sealed class ChatTests
{
    [Fact]
    public void TheChatStartsWithTheInputInFreeModeAndLeavesItThere()
    {
        using (GameHost host = new GameHost())
        {
            ConnectionController modes = host.container.Build<ConnectionController>();
            Assert.Equal(Mode.Free, modes.GetMode());

            List<Mode> heard = new List<Mode>();
            modes.AddModeListener(heard.Add);
            ((ModeSwitchController)host.container.Build<ChannelHub>()).EnsureFreeMode();
            Assert.Empty(heard);
        }
    }

    [Fact]
    public void ASetValueCommandJoinsAChannelWhoseSignalPostsAChatLine()
    {
        using (GameHost host = new GameHost())
        {
            host.RunFrames(1);
            host.container.Inject(new SetValueCommand()).WithValue("team").Execute();

            ChatMessageHandler handler = host.container.Build<ChannelHub>().messageHandler;
            Assert.Equal(1, handler.__n058fcca191ce08ce0564bd6e());
            ObservableItem channel = handler.__n01fbf7ed56e1e8a53d89762b<ObservableItem>(0);
            Assert.Equal("team", channel.GetName());

            channel.RequestData(new SignalArgs("hello"), null);
            Assert.Equal(new[] { "[ffffff][team] [ffa500]hello" }, handler.lines);
        }
    }

    [Fact]
    public void TheFilterDropDownIsDisabledAndEnabledThroughItsView()
    {
        using (GameHost host = new GameHost())
        {
            ChatFilterView view = Object.FindObjectOfType<ChatFilterView>();
            view.Dispatch(InputEventCodes.InputEventCode.Disable, null);
            Assert.False(view.popupList.enabled);
            view.Dispatch(InputEventCodes.InputEventCode.Enable, null);
            Assert.True(view.popupList.enabled);
        }
    }

    [Fact]
    public void WithoutAFilterSourceTheDropDownKeepsItsEntries()
    {
        using (GameHost host = new GameHost())
        {
            ChatFilterView view = Object.FindObjectOfType<ChatFilterView>();
            view.popupList.AddItem("team", null);
            ChatFilterPresenter presenter = new ChatFilterPresenter();
            presenter.Bind(view);
            presenter.HandleEvent(new InputEventCodes(InputEventCodes.InputEventCode.Populate, null));
            Assert.Equal(new[] { "team" }, view.popupList.items);
        }
    }

    [Fact]
    public void TheHubHearsLanguageChangesUntilTheContextIsDestroyed()
    {
        LocalizationChangeListener language;
        using (GameHost host = new GameHost())
        {
            host.RunFrames(1);
            language = host.container.Build<LocalizationChangeListener>();
            Assert.NotNull(language.OnLocalized);
            Localization.onLocalize();
        }
        Assert.Null(language.OnLocalized);
    }
}
