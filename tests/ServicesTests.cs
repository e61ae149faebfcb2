/*
 * Checks service requests sent through PhotonServer, which records each request in received and
 * answers the operation codes given to SetAnswer. The tests cover pages opened on focus, retries
 * and logged failures of unanswered requests, the order of queued requests, the types the service
 * factory builds, and cube ids parsed from hexadecimal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;
using UnityEngine;
using Xunit;

public sealed class ServicesTests
{
    /// <summary>
    /// Counts the recorded requests that have the given operation code.
    /// </summary>
    private static int Received(byte operationCode)
    {
        return PhotonServer.received.Count(r => r.OperationCode == operationCode);
    }

    [Fact]
    public void ThePageTheServiceNamesOpensEachTimeTheWindowRegainsFocus()
    {
        PhotonServer.Clear();
        PhotonServer.SetAnswer(120, new Dictionary<byte, object> { { 1, "news" } });
        using (GameHost host = new GameHost())
        {
            host.RunFrames(4);
            // Losing focus sends nothing. Each regain followed by a frame sends one operation 120
            // and logs the page name from key 1 of its answer.
            FrameLoop.SetApplicationFocus(false);
            Assert.Equal(0, Received(120));

            FrameLoop.SetApplicationFocus(true);
            host.RunFrames(1);
            FrameLoop.SetApplicationFocus(true);
            host.RunFrames(1);
            Assert.Equal(2, Received(120));
            // Splitting on the text gives one more piece than there are occurrences, so the page
            // opened exactly twice.
            Assert.Equal(2, host.Log.Split("OpenURL news").Length - 1);

            // Unanswered, the request is retried, then its failure is logged with the server's text.
            PhotonServer.Clear();
            FrameLoop.SetApplicationFocus(true);
            // With no answer registered, one regain and five frames bring the count from 2 to 4.
            host.RunFrames(5);
            Assert.Equal(4, Received(120));
            Assert.Contains("Warning: operation 120 has no answer", host.Log);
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
    public void TheFriendListIsFetchedOnceAtTheStart()
    {
        PhotonServer.Clear();
        PhotonServer.SetAnswer(121, new Dictionary<byte, object> { { 1, new[] { "ann", "bob" } } });
        using (GameHost host = new GameHost())
        {
            // Two frames after start, the session handler is initialized and operation 121 has
            // been sent exactly once.
            host.RunFrames(2);
            Assert.True(host.container.Build<CachedSessionHandler>().IsInitialized());
            Assert.Equal(1, Received(121));
        }
    }

    [Fact]
    public void TheHostSendsOneRequestAtATimeAndAFailedOneIsRetriedBeforeItsCallerHears()
    {
        PhotonServer.Clear();
        PhotonServer.SetAnswer(122, new Dictionary<byte, object> { { 1, false } });
        using (GameHost host = new GameHost())
        {
            // The friend list load that the start sends fails and is retried first.
            host.RunFrames(4);
            // Clearing received leaves only what the two requests below send.
            PhotonServer.received.Clear();
            IServiceRequestFactory factory = host.container.Build<IServiceRequestFactory>();
            List<string> heard = new List<string>();
            factory.Create<dlt>().SetAnswer(new ServiceAnswer<string>(page => heard.Add(page), failure => heard.Add("failed"))).Execute();
            factory.Create<SetProtoniumCapRequest>().SetAnswer(new ServiceAnswer<FriendModelData>(cap => heard.Add("cap"))).Execute();
            // The first request goes out at once, and the second waits for the next frame.
            Assert.Equal(new byte[] { 120 }, PhotonServer.received.Select(r => r.OperationCode));

            host.RunFrames(1);
            Assert.Equal(new byte[] { 120, 122 }, PhotonServer.received.Select(r => r.OperationCode));
            Assert.Empty(heard);
            // Four more frames send operation 120 three more times. The answered request's
            // callback runs first, and the unanswered one reports failure, and logs it, only after
            // those resends.
            host.RunFrames(4);
            Assert.Equal(new byte[] { 120, 122, 120, 120, 120 }, PhotonServer.received.Select(r => r.OperationCode));
            Assert.Equal(new[] { "cap", "failed" }, heard);
            Assert.Contains("dltImplementation: operation 120 has no answer", host.Log);
        }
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
            // Record.Exception returns what was thrown, so its stack text can be searched.
            Exception stop = Record.Exception(() => relations.Create<IFetchFriendIdsRequest>());
            Assert.Contains("StringTable2.GetString", stop.ToString());
        }
    }

    [Fact]
    public void CubeTypesAreReadByTheirHexadecimalIds()
    {
        OperationResponse response = new OperationResponse { Parameters = new Dictionary<byte, object> { { 5, new Dictionary<string, Hashtable> { { "1A", new Hashtable() }, { "ff", new Hashtable() } } } } };
        // Ids are parsed as hexadecimal in either case, 1A to 26 and ff to 255, and sorting keeps
        // the dictionary's key order out of the comparison.
        Assert.Equal(new uint[] { 26, 255 }, PhotonOperationHelper.ParseCubeTypes(response, 5).Keys.Select(id => id.ID).OrderBy(id => id));
    }
}
