using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;
using UnityEngine;
using Xunit;

public sealed class ServicesTests
{
    private static int Received(byte operationCode)
    {
        return PhotonServer.received.Count(r => r.OperationCode == operationCode);
    }

    private static object Statistic(string field)
    {
        return typeof(GarageStatistics).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
    }

    [Fact]
    public void ThePageTheServiceNamesOpensEachTimeTheWindowRegainsFocus()
    {
        PhotonServer.Clear();
        PhotonServer.SetAnswer(120, new Dictionary<byte, object> { { 1, "news" } });
        using (GameHost host = new GameHost())
        {
            host.RunFrames(1);
            FrameLoop.SetApplicationFocus(false);
            Assert.Equal(0, Received(120));

            FrameLoop.SetApplicationFocus(true);
            host.RunFrames(1);
            FrameLoop.SetApplicationFocus(true);
            host.RunFrames(1);
            Assert.Equal(2, Received(120));
            Assert.Equal(2, host.Log.Split("OpenURL news").Length - 1);
        }
    }

    [Fact]
    public void AnInjectedPageCommandOpensItsPage()
    {
        using (GameHost host = new GameHost())
        {
            host.container.Build<CommandFactory>().Build<InjectedPageCommand>().Inject("store").Execute();
            Assert.Contains("OpenURL store", host.Log);
        }
    }

    [Fact]
    public void TheFriendListIsFetchedOnceForEveryHandler()
    {
        PhotonServer.Clear();
        PhotonServer.SetAnswer(121, new Dictionary<byte, object> { { 1, new[] { "ann", "bob" } } });
        using (GameHost host = new GameHost())
        {
            CachedSessionHandler first = host.container.Build<CachedSessionHandler>();
            host.RunFrames(1);
            CachedSessionHandler second = host.container.Inject(new CachedSessionHandler());
            host.RunFrames(1);

            Assert.True(first.IsInitialized());
            Assert.True(second.IsInitialized());
            Assert.Equal(1, Received(121));
        }
    }

    [Fact]
    public void BeforeAMatchTheCapIsFetchedIntoTheStatistics()
    {
        PhotonServer.Clear();
        using (GameHost host = new GameHost())
        {
            ServiceRequestCommand command = host.container.Inject(new ServiceRequestCommand());
            PhotonServer.SetAnswer(122, new Dictionary<byte, object> { { 1, true }, { 2, 500L } });
            command.Inject(new CommandSettings()).Execute();
            host.RunFrames(1);
            Assert.Equal(500L, Statistic("_cap"));
            Assert.Equal(true, Statistic("_capActive"));

            // Enabled without a cap keeps the old cap; disabled turns capping off.
            PhotonServer.SetAnswer(122, new Dictionary<byte, object> { { 1, true } });
            command.Execute();
            host.RunFrames(1);
            Assert.Equal(500L, Statistic("_cap"));
            PhotonServer.SetAnswer(122, new Dictionary<byte, object> { { 1, false }, { 2, 900L } });
            command.Execute();
            host.RunFrames(1);
            Assert.Equal(500L, Statistic("_cap"));
            Assert.Equal(false, Statistic("_capActive"));
        }
    }

    [Fact]
    public void TheHostSendsOneRequestAtATimeAndAFailedOneIsRetriedBeforeItsCallerHears()
    {
        PhotonServer.Clear();
        PhotonServer.SetAnswer(122, new Dictionary<byte, object> { { 1, false } });
        using (GameHost host = new GameHost())
        {
            IServiceRequestFactory factory = host.container.Build<IServiceRequestFactory>();
            List<string> heard = new List<string>();
            factory.Create<dlt>().SetAnswer(new ServiceAnswer<string>(page => heard.Add(page), failure => heard.Add("failed"))).Execute();
            factory.Create<SetProtoniumCapRequest>().SetAnswer(new ServiceAnswer<FriendModelData>(cap => heard.Add("cap"))).Execute();
            Assert.Equal(new byte[] { 120 }, PhotonServer.received.Select(r => r.OperationCode));

            host.RunFrames(1);
            Assert.Equal(new byte[] { 120, 122 }, PhotonServer.received.Select(r => r.OperationCode));
            Assert.Empty(heard);
            host.RunFrames(4);
            Assert.Equal(new byte[] { 120, 122, 120, 120, 120 }, PhotonServer.received.Select(r => r.OperationCode));
            Assert.Equal(new[] { "cap", "failed" }, heard);
            Assert.Contains("dltImplementation: operation 120 has no answer", host.Log);
        }
    }

    private sealed class Handler : IPhotonRequestHandler
    {
        public readonly List<OperationResponse> responses = new List<OperationResponse>();

        public bool IsConnectedToServer() { return true; }
        public void HandleResponse(OperationResponse response) { responses.Add(response); }
        public OperationRequest CreateRequest() { return PhotonOperationHelper.CreateRequest(7); }
        public void HandleException(Exception exception) { }
        public void HandleConnectionResult(bool success, Exception exception) { }
    }

    [Fact]
    public void ATrackerTagsItsRequestAndPassesOnOnlyTheReplyWithItsTag()
    {
        PhotonServer.Clear();
        Handler handler = new Handler();
        RequestTracker tracker = new RequestTracker(handler);
        tracker.SetPeer(new PhotonPeerBase(ConnectionProtocol.Tcp));
        tracker.SendRequest();
        Assert.Equal(tracker.GetRequestId(), PhotonServer.received.Single().Parameters[0]);

        OperationResponse other = new OperationResponse { Parameters = new Dictionary<byte, object> { { 0, Guid.NewGuid().ToString() } } };
        OperationResponse own = new OperationResponse { Parameters = new Dictionary<byte, object> { { 0, tracker.GetRequestId() } } };
        tracker.HandleResponse(other);
        tracker.HandleResponse(own);
        Assert.Equal(new[] { own }, handler.responses);
    }

    [Fact]
    public void TheFactoryMakesEachRelatedRequestAndThePhotonOnesStopAtTheirHiddenString()
    {
        using (GameHost host = new GameHost())
        {
            IServiceRelations relations = host.container.Build<IServiceRelations>();
            Assert.IsType<AcceptInviteRequestImplementation>(relations.Create<AcceptInviteRequest, string>("ann"));
            Assert.IsType<SocialRequest45>(relations.Create<ISocialRequest45, IDictionary<string, SocialRequest45Entry>>(new Dictionary<string, SocialRequest45Entry>()));
            Assert.IsType<AsyncLoginRequest>(relations.Create<IAsyncLoginRequest>());
            Exception stop = Record.Exception(() => relations.Create<IRequestTag>());
            Assert.Contains("StringTable2.GetString", stop.ToString());
        }
    }

    [Fact]
    public void CubeTypesAreReadByTheirHexadecimalIds()
    {
        OperationResponse response = new OperationResponse { Parameters = new Dictionary<byte, object> { { 5, new Dictionary<string, Hashtable> { { "1A", new Hashtable() }, { "ff", new Hashtable() } } } } };
        Assert.Equal(new uint[] { 26, 255 }, PhotonOperationHelper.ParseCubeTypes(response, 5).Keys.Select(id => id.ID).OrderBy(id => id));
    }
}
