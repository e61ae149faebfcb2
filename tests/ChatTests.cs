/*
 * Drives the chat through a GameHost and checks three things. The connection mode starts as Free,
 * and an ensure-Free call raises nothing. A submitted line shows in the history for the joined
 * channel and clears the input. The language callback is removed when the host is disposed.
 */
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
            // The mode is already Free, so ensuring Free mode adds nothing to the heard list.
            Assert.Empty(heard);
        }
    }

    [Fact]
    public void ALineTypedInTheChatGoesToTheJoinedChannelAndShowsInTheHistory()
    {
        using (GameHost host = new GameHost())
        {
            host.RunFrames(1);
            // The channel is joined through the command factory, and the history line then carries
            // the channel name in brackets before the text.
            host.container.Build<CommandFactory>().Build<SetValueCommand>().WithValue("team").Execute();
            UIInput input = Object.FindObjectOfType<ChatInputView>().input;

            input.value = "hello";
            input.Submit();
            host.RunFrames(1);

            Assert.Equal("[ffffff][team] [ffa500]hello", Object.FindObjectOfType<ChatHistoryView>().label.text);
            Assert.Equal(string.Empty, input.value);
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
        // Disposing the host destroys the context, which sets the callback back to null.
        Assert.Null(language.OnLocalized);
    }
}
