using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Lifetime;
using System.Threading;
using CyviRel.Common.Types;
using CyviRel.ExternalConnectorHost.GroundLink;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using Xunit;

namespace Backend.Mono.Tests.ExternalConnectorHost
{
    /// <summary>An object the cloud side serves through GroundLink.</summary>
    public class GroundLinkTarget : MarshalByRefObject
    {
        public string Version() => "1.2.3";
        public byte[] Echo(byte[] data) => data;
        public void Slow() => Thread.Sleep(3000);
        public override object InitializeLifetimeService() => null;
    }

    /// <summary>An object whose lease runs out after half a second unless a sponsor renews it.</summary>
    public class ShortLeaseTarget : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            var lease = (ILease)base.InitializeLifetimeService();
            lease.InitialLeaseTime = TimeSpan.FromMilliseconds(500);
            return lease;
        }
    }

    /// <summary>
    /// GroundLink's server endpoint (a GrpcServerChannel on a dedicated gRPC port of 127.0.0.1, as the cloud agent
    /// starts it) and a client endpoint connected to it (a GrpcClientChannel, as the ground agent connects).
    /// </summary>
    public sealed class GroundLinkEndpoints : IDisposable
    {
        public GrpcServerChannel Server { get; }
        public GrpcClientChannel Client { get; }

        public GroundLinkEndpoints()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Server = new GrpcServerChannel(new MFServerRemotingService(new VaultServer.Mono.ServerVaultDataAccess(new CyviRelAPI.VaultStore().LogIn(1), Path.GetTempPath())))
            { Logger = new GroundLinkLogger(), MaxMessageSizeToSend = 20000 };
            Server.SetTimeouts(new TimeoutSettings());
            // As the cloud agent answers a connecting client: it can decompress what the client sends.
            Server.Connected += (s, e) => (e as GrpcClientConnectedEventArgs)?.ResponseHeaders.Add("cyvirel-groundlink-decompress-support", "1");
            Server.StartListening(new GrpcRemotingServiceSettings
            {
                UseDedicatedVaultServer = true,
                VaultServer = new GrpcServerSettings { Host = "127.0.0.1", Endpoint = port },
                SharedSecrets = new[] { "shared secret" }
            });
            RemotingServices.Marshal(new GroundLinkTarget(), "GroundLinkTarget.rem");

            Client = new GrpcClientChannel { Logger = new GroundLinkLogger() };
            // The ground agent's default timeouts (TimeoutSettings: quick 15 s, default 60 s). Connect waits the quick
            // timeout for the server's response headers; a request sent before they come, as a client that stopped
            // waiting sends it, meets the server's header write ("Only one write can be pending at a time") and the
            // connection closes: with a short wait on a loaded machine every call of the class failed.
            Client.SetTimeouts(15000, 60000, 600000, new Dictionary<string, int> { { "GroundLinkTarget.Slow()", 300 } });
            ChannelServices.RegisterChannel(Client, false);
            Client.Connect(new GrpcClientChannelSettings { NetworkAddress = "127.0.0.1", Endpoint = port, Secure = false, SharedSecret = "shared secret" });
        }

        public GroundLinkTarget Target => (GroundLinkTarget)RemotingServices.Connect(typeof(GroundLinkTarget), Client.GetChannelUri() + "/GroundLinkTarget.rem");

        public void Dispose()
        {
            ChannelServices.UnregisterChannel(Client);
            Client.Disconnect();
            Server.StopListening(null);
        }
    }

    public class GroundLinkTransportTests : IClassFixture<GroundLinkEndpoints>
    {
        private readonly GroundLinkEndpoints endpoints;

        public GroundLinkTransportTests(GroundLinkEndpoints endpoints)
        {
            this.endpoints = endpoints;
        }

        [Fact]
        public void RemoteCallCrossesTheGroundLinkChannel()
        {
            Assert.Equal("1.2.3", endpoints.Target.Version());
        }

        [Fact]
        public void LargeRequestsAndResponsesCrossCompressedAndSplit()
        {
            // The client compresses what the server can decompress; the server splits its answer in 20000-byte messages.
            endpoints.Client.CompressionSettings = new CompressionSettings { AllowCompression = true, MinimumMessageSizeToCompress = 1000 };
            var data = new byte[300000];
            new Random(1).NextBytes(data);
            Assert.Equal(data, endpoints.Target.Echo(data));
        }

        [Fact]
        public void CallOverItsMethodTimeoutFailsWithTimeout()
        {
            Assert.Throws<TimeoutException>(() => endpoints.Target.Slow());
        }

        [Fact]
        public void SplitSendPastItsDeadlineIsCanceledAndTheBuilderDropsIt()
        {
            var connection = new RecordingConnection { DelayMs = 30 };
            var sender = new GroundLinkMessageSender(connection, 2000);
            var request = RemotingMessageData.CreateRequest("/x/Target.rem", new TransportHeaders(), new MemoryStream(new byte[100000]));

            Assert.False(sender.SendMessage(request, DateTime.Now.AddMilliseconds(100)));

            var builder = new GroundLinkMessageBuilder();
            foreach (var message in connection.Sent)
                Assert.False(builder.ProcessMessageReceived(message, out _));
            Assert.True(new RemotingMessageData(connection.Sent.Last()).IsCanceled);
            Assert.False(builder.IsPending(request.RequestId));
        }

        [Fact]
        public void PartOutOfOrderIsRefused()
        {
            var connection = new RecordingConnection();
            new GroundLinkMessageSender(connection, 2000).SendMessage(
                RemotingMessageData.CreateRequest("/x/Target.rem", new TransportHeaders(), new MemoryStream(new byte[10000])));

            var builder = new GroundLinkMessageBuilder();
            builder.ProcessMessageReceived(connection.Sent[0], out _);
            Assert.Throws<InvalidDataException>(() => builder.ProcessMessageReceived(connection.Sent[2], out _));
        }

        [Fact]
        public void SponsoredObjectOutlivesItsLease()
        {
            // The lease manager asks the sponsor for a renewal while the lease is Renewing.
            var pollTime = LifetimeServices.LeaseManagerPollTime;
            LifetimeServices.LeaseManagerPollTime = TimeSpan.FromMilliseconds(100);
            var target = new ShortLeaseTarget();
            new CancelableServerSideSponsor().Register(target);
            Thread.Sleep(2000);
            LifetimeServices.LeaseManagerPollTime = pollTime;
            // Active, or Renewing while the lease manager asks the sponsor again; Expired without a renewal.
            Assert.NotEqual(LeaseState.Expired, ((ILease)target.GetLifetimeService()).CurrentState);
        }

        /// <summary>A connection whose other side takes split and compressed messages, keeping what is sent.</summary>
        private class RecordingConnection : IGrpcRemotingConnection
        {
            public List<GroundLinkMessage> Sent { get; } = new List<GroundLinkMessage>();
            public int DelayMs { get; set; }
            public string Id { get; set; } = "1";
            public bool IsClosed => false;
            public DateTime LastMessageReceived => DateTime.Now;
            public int MaxMessageSize => 8000;
            public IReadOnlyDictionary<string, string> Headers { get; } = new Dictionary<string, string>
            {
                { "cyvirel-groundlink-split-message-support", "1" }, { "cyvirel-groundlink-decompress-support", "1" }
            };
            public event EventHandler<RemoteMessageReceivedEventArgs> MessageReceived { add { } remove { } }
            public event EventHandler<GrpcConnectionEventArgs> Closed { add { } remove { } }
            public void SendMessage(GroundLinkMessage message)
            {
                Sent.Add(message);
                Thread.Sleep(DelayMs);
            }
            public void Close(Exception ex = null) { }
        }
    }
}
