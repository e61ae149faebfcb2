/*
 * Tests that listeners injected through a host's container are told when the framework starts and
 * stops. The first test expects the last-injected listener to be told first, both on
 * initialization while frames run and on destruction when the host is disposed. The second expects
 * an exception thrown by one listener to be written to the host's log while the other listeners
 * are still told. The third expects registering a listener after initialization to throw.
 */
using System;
using System.Collections.Generic;
using Svelto.Context;
using Svelto.IoC;
using Xunit;

public sealed class StartTests
{
    private sealed class Listener : IWaitForFrameworkInitialization, IWaitForFrameworkDestruction
    {
        public readonly List<string> heard;
        public readonly string name;

        public Listener(List<string> heard, string name)
        {
            this.heard = heard;
            this.name = name;
        }

        public void OnFrameworkInitialized()
        {
            // A listener named "failing" throws before adding its entry, so it never appears in
            // heard.
            if (name == "failing")
            {
                throw new InvalidOperationException("listener failed");
            }
            heard.Add(name + " initialized");
        }

        public void OnFrameworkDestroyed()
        {
            heard.Add(name + " destroyed");
        }
    }

    [Fact]
    public void TheContextTellsItsListenersOfStartAndStopInReverseOrder()
    {
        List<string> heard = new List<string>();
        Listener first = new Listener(heard, "first");
        Listener second = new Listener(heard, "second");
        using (GameHost host = new GameHost())
        {
            host.container.Inject(first);
            host.container.Inject(second);
            host.RunFrames(2);
            Assert.Equal(new[] { "second initialized", "first initialized" }, heard);
            Assert.Contains("Framework initialized", host.Log);
        }
        // The destroyed entries are expected to appear only after the using block has disposed the
        // host.
        Assert.Equal(new[] { "second initialized", "first initialized", "second destroyed", "first destroyed" }, heard);
        // Keeps both listeners reachable until the host has been disposed and the last assertion
        // has run.
        GC.KeepAlive(first);
        GC.KeepAlive(second);
    }

    [Fact]
    public void AFailingListenerIsLoggedAndTheOthersAreStillTold()
    {
        List<string> heard = new List<string>();
        Listener kept = new Listener(heard, "kept");
        Listener failing = new Listener(heard, "failing");
        using (GameHost host = new GameHost())
        {
            host.container.Inject(kept);
            host.container.Inject(failing);
            host.RunFrames(1);
            // Only kept's entry is expected, because failing throws before it records anything.
            Assert.Equal(new[] { "kept initialized" }, heard);
            Assert.Contains("listener failed", host.Log);
        }
        GC.KeepAlive(kept);
        GC.KeepAlive(failing);
    }

    [Fact]
    public void ARegistrationAfterItsNotificationThrows()
    {
        using (GameHost host = new GameHost())
        {
            host.RunFrames(1);
            IContextNotifer notifier = host.container.Build<IContextNotifer>();
            // The null list is never touched, because the late listener is expected to be rejected
            // rather than called.
            Assert.ThrowsAny<Exception>(() => notifier.AddFrameworkInitializationListener(new Listener(null, "late")));
        }
    }
}
