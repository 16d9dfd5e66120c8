/*
 * Keeps gRPC-based remoting connections from this agent to one or more servers and tracks each
 * server in serversById, keyed by the server id that its ping reply reports. Start registers the
 * remoting channel, keeps the settings, and starts two loops through the debouncers: ConnectAll,
 * scheduled at once, and KeepAlive, scheduled after the keep-alive interval. Each loop reschedules
 * itself when it finishes until PrepareToStop or Stop halts it. OpenConnection opens a connection,
 * pings the cloud agent to learn which server answered and records it there, and ping replies feed
 * UpdateServerList, which adds reported servers and forgets stale ones. Closed connections go
 * through OnConnectionClosed, and the IProxyConnectionOperations members expose manual status,
 * ping, connect and disconnect actions.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Threading.Tasks;
using Grpc.Core;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using CyviRel.GroundLink;
using CyviRel.GroundLink.DataObjects;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    public class MultiServerRemotingClient : IMultiServerClientStatusProvider, IClientStatusProvider, IProxyConnectionOperations
    {
        /// <summary>
        /// Serializes Start, Stop, PrepareToStop, the settings methods and gRPC channel creation;
        /// KeepAlive and ConnectAll only check the running state under it and then do their network
        /// work outside it.
        /// </summary>
        private readonly object channelLock = new object();
        /// <summary>
        /// A concurrent map because ping tasks and connection threads read and update it without
        /// holding channelLock; a server whose reply has no current attachment is stored under
        /// "&lt;Unknown&gt;".
        /// </summary>
        private readonly ConcurrentDictionary<string, ServerConnectionInfo> serversById = new ConcurrentDictionary<string, ServerConnectionInfo>();
        private GrpcClientChannelSettings settings;
        /// <summary>
        /// Set by PrepareToStop so that no new connects or keep-alives start while IsRunning stays
        /// true and existing connections stay open until Stop.
        /// </summary>
        private bool preparingToStop = false;

        private GrpcChannelFactory grpcChannelFactory;
        /// <summary>
        /// Created on demand in ConnectAll and recreated once its state is Shutdown; Stop shuts it
        /// down and sets it to null so the next run builds a fresh one.
        /// </summary>
        private IGrpcGroundLinkChannel grpcChannel;

        private readonly MultiServerRemotingChannel remotingChannel;
        private readonly RemotingServicesOperations remotingOps;
        private readonly Debouncer connectDebouncer;
        private readonly Debouncer keepAliveDebouncer;
        
        public GroundLinkLogger Logger { get; private set; }
        public virtual bool IsRunning { get; protected set; }
        public virtual bool Connecting { get; protected set; } = false;
        /// <summary>
        /// True as soon as any one server is connected, not only when all are.
        /// </summary>
        public virtual bool IsConnected => serversById.Values.Any(s => s.IsConnected);
        public virtual event EventHandler<CloudServerConnectionEventArgs> Connected;
        public virtual event EventHandler<CloudServerConnectionEventArgs> Disconnected;
        /// <summary>
        /// Reset in the constructor and in Start, and used as the lower bound of TimeOfDisconnect.
        /// </summary>
        public DateTime clientStarted = DateTime.UtcNow;
        private DateTime lastConnectTry;
        public DateTime TimeOfDisconnect
        {
            get
            {
                // With no servers known, the client counts as disconnected since it started; while
                // connected the result is default(DateTime).
                if(!serversById.Any())
                    return clientStarted;
                if (IsConnected)
                    return default(DateTime);
                // The latest disconnect among the servers, floored at clientStarted: started at
                // 10:00 with disconnects at 09:55 and 10:05 gives 10:05, and if both were before
                // 10:00 it gives 10:00.
                var chosen = serversById.Values.Max(c => c.LastDisconnected);
                return chosen > clientStarted ? chosen : clientStarted;
            }
        }
        public DateTime TimeOfConnectTry
        {
            // While connected this is the oldest LastConnected among connected servers; otherwise
            // it is the time ConnectAll last began an attempt.
            get =>
                IsConnected
                    ? serversById.Values.Where(c => c.IsConnected).Min(c => c.LastConnected)
                    : lastConnectTry;
        }
        public string LastError { get; set; }

        /// <summary>
        /// Set whenever a connection attempt is scheduled and set to null by PrepareToStop and
        /// Stop.
        /// </summary>
        public DateTime? NextScheduledReconnect { get; private set; }

        public DateTime? NextScheduledHealthCheck { get; private set; }

        /// <summary>
        /// Every dependency is optional and falls back to a default instance, and the remoting
        /// channel gets the same logger.
        /// </summary>
        public MultiServerRemotingClient(GroundLinkLogger logger = null,
            MultiServerRemotingChannel channel = null,
            RemotingServicesOperations remotingOps = null, Debouncer connectDebouncer = null,
            Debouncer keepAliveDebouncer = null,
            GrpcChannelFactory grpcChannelFactory = null)
        {
            Logger = logger;
            this.remotingChannel = channel ?? new MultiServerRemotingChannel();
            this.remotingOps = remotingOps ?? new RemotingServicesOperations();
            this.connectDebouncer = connectDebouncer ?? new Debouncer();
            this.keepAliveDebouncer = keepAliveDebouncer ?? new Debouncer();
            this.grpcChannelFactory = grpcChannelFactory ?? new GrpcChannelFactory();
            clientStarted = DateTime.UtcNow;
            this.remotingChannel.Logger = Logger;
            Logger?.AttachGrpcCoreLogger();
        }

        public virtual void Start(GrpcClientChannelSettings settings)
        {
            lock (channelLock)
            {
                // A second Start without Stop throws; Stop clears IsRunning, so the client can be
                // started again afterwards.
                if (IsRunning)
                    throw new InvalidOperationException("Client is already running.");

                Logger?.Info(Strings.GroundLink_ClientStarting);
                IsRunning = true;
                preparingToStop = false;
                clientStarted = DateTime.UtcNow;

                try
                {
                    // IsRunning is already true here, so if any later step throws, the catch
                    // block's Stop really unregisters the channel and disables the debouncers
                    // before rethrowing.
                    remotingOps.RegisterChannel(remotingChannel, false);

                    GroundLinkAssemblyResolver.Enable();

                    // The client keeps settings.Clone() rather than the caller's object, and
                    // within this class it changes only through UpdateSafeSettings.
                    this.settings = settings.Clone();
                    remotingChannel.SetTimeouts(this.settings.Timeouts);
                    remotingChannel.MaxMessageSizeToSend = this.settings.MaxMessageSizeToSend;
                    remotingChannel.CompressionSettings = this.settings.Compression;

                    // The debouncers must be enabled before scheduling, since PrepareToStop and
                    // Stop disable them to end both loops.
                    connectDebouncer.Enable();
                    keepAliveDebouncer.Enable();
                    // Initiate the first connection attempt. We do not wait for the keep alive to trigger (check settings.ReconnectInterval).
                    ScheduleNextConnectionAttempt(true);
                    // The first keep-alive waits a full KeepAliveIntervalSeconds, while the first
                    // connection attempt runs at once.
                    ScheduleNextKeepAlive();
                    Connecting = true;

                }
                catch (Exception)
                {
                    Stop();
                    throw;
                }
            }
        }

        /// <summary>
        /// Only halts scheduling; connections and the gRPC channel stay open until Stop closes
        /// them.
        /// </summary>
        public virtual void PrepareToStop()
        {
            lock (channelLock)
            {
                if(!IsRunning)
                    return;
                preparingToStop = true;

                NextScheduledHealthCheck = null;
                NextScheduledReconnect = null;
                keepAliveDebouncer.Disable();
                connectDebouncer.Disable();
            }
        }

        public virtual void Stop()
        {
            lock (channelLock)
            {
                if (!IsRunning)
                    return;

                Logger?.Info(Strings.GroundLink_ClientStopping);
                IsRunning = false;

                NextScheduledHealthCheck = null;
                NextScheduledReconnect = null;
                keepAliveDebouncer.Disable();
                connectDebouncer.Disable();

                // Closing a connection can fire its Closed handler, so Disconnected may be raised
                // for each server before the map is cleared.
                foreach (var endpoint in serversById.Values)
                {
                    endpoint.Connection?.Close();
                }
                serversById.Clear();

                remotingOps.UnregisterChannel(remotingChannel);
                
                // The shutdown is not awaited.
                grpcChannel?.ShutdownAsync();
                grpcChannel = null;
            }
        }

        private void ScheduleNextKeepAlive(bool immediately = false)
        {
            // Seconds become milliseconds: an interval of 30 gives a 30000 ms delay and a
            // NextScheduledHealthCheck 30 seconds from now; immediately gives 0.
            var delay = immediately ? 0 : settings.KeepAliveIntervalSeconds*1000;
            keepAliveDebouncer.Schedule(KeepAlive, delay);
            NextScheduledHealthCheck = DateTime.UtcNow.AddMilliseconds(delay);
        }

        private void ScheduleNextConnectionAttempt(bool immediately = false)
        {
            // Same conversion for reconnects; Start and the ConnectAll proxy operation pass
            // immediately to skip the interval.
            var delay = immediately ? 0 : settings.ReconnectIntervalSeconds*1000;
            connectDebouncer.Schedule(ConnectAll, delay);
            NextScheduledReconnect = DateTime.UtcNow.AddMilliseconds(delay);
        }

        private void KeepAlive()
        {
            lock (channelLock)
            {
                // Returning here skips the reschedule below, which is how the keep-alive loop ends
                // after PrepareToStop or Stop.
                if (!IsRunning || preparingToStop)
                    return;
            }
            try
            {
                var pingTasks = new List<Task>();

                foreach (var server in serversById.Values)
                {
                    // Only servers whose CanPing returns true are pinged, each on its own task,
                    // and all are awaited together before the server list is pruned.
                    if (server.CanPing())
                        pingTasks.Add(Task.Run(() => PingServer(server)));
                }
                var allTasks = pingTasks.ToArray();
                Task.WaitAll(allTasks);

                // An empty array adds nothing, so only the forgetting pass runs and servers unseen
                // for ForgetServerAttachmentsSeconds drop out even when no ping reply arrived.
                UpdateServerList(new SerializableVaultServerAttachment[]{});
            }
            catch (Exception ex)
            {
                Logger?.Error(null, ex);
            }
            // Runs after success or a logged failure alike, so one failed round does not stop the
            // loop.
            ScheduleNextKeepAlive();
        }

        private void UpdateServerList(SerializableVaultServerAttachment[] serverAttachments)
        {
            // A null list returns before the forgetting pass, so a reply without attachments
            // prunes nothing.
            if(serverAttachments==null)
                return;

            foreach (var attachment in serverAttachments)
            {
                var server = serversById.GetOrAdd(attachment.ServerId, (id) => new ServerConnectionInfo(id));
                server.NotifyServerSeen(attachment);
            }

            // Iterates a snapshot of the keys so entries can be removed during the loop, and
            // TryGetValue covers keys that another thread removed first.
            foreach (var key in serversById.Keys.ToArray())
            {
                if (serversById.TryGetValue(key, out var server) && server.CanForget(settings.ForgetServerAttachmentsSeconds))
                    serversById.TryRemove(key, out server);
            }
            // Published after every update so the shared count matches the map after both adds and
            // removals.
            RemoteOperationContext.AttachedServerCount = serversById.Count;
        }
            
        private Dictionary<string, string> GetHeaders()
        {
            // Sent with every connection open: vault id, shared secret, this server's identity and
            // capability flags, each set to "1".
            return new Dictionary<string, string>
            {
                {"cyvirel-groundlink-vault", settings.VaultGuid},
                {"cyvirel-groundlink-service", "ExternalConnector"},
                {"cyvirel-remoting-server-id", remotingOps.GetServerIdentity()},
                {"cyvirel-groundlink-sharedkey", settings.SharedSecret},
                {"cyvirel-groundlink-split-message-support", "1"},
                {"cyvirel-groundlink-local-sponsorship", "1"},
                {"cyvirel-groundlink-decompress-support", "1"}
            };
        }

        private void ConnectAll()
        {
            try
            {
                // We need to make sure the Connect doesn't interfere with Stop.
                lock (channelLock)
                {
                    // Returning here skips the reschedule at the end, so the reconnect loop stops
                    // once stopping has begun.
                    if (!IsRunning || preparingToStop)
                        return;

                    lastConnectTry = DateTime.UtcNow;
                    // Connecting is raised only when nothing is connected and is lowered again at
                    // the end of every attempt that gets past this check.
                    if (!serversById.Values.Any(s => s.IsConnected))
                        Connecting = true;

                    // create gRPC channel if necessary
                    if (grpcChannel == null || grpcChannel.State == ChannelState.Shutdown)
                    {
                        grpcChannel = grpcChannelFactory.Create(
                            settings.NetworkAddress, 
                            settings.Endpoint.Value, 
                            settings.Secure);
                        Logger?.TraceVerbose(GroundLinkTraceCategory.Grpc,
                            "Created new gRPC channel: {0}:{1}, Secure: {2}", settings.NetworkAddress, settings.Endpoint,
                            settings.Secure);
                    }
                }
                // With nothing connected, one connection is opened first; its ping reply fills
                // serversById with the attachments so the server count below is known.
                if (!IsConnected)
                {
                    Logger?.TraceVerbose(GroundLinkTraceCategory.Grpc,
                        "Attempting to make a single, initial connection.");
                    OpenConnection();
                } 
                // Servers marked Ignore are not counted. With 3 such servers and 1 connected, 3
                // connections open in parallel; any that reach an already connected server are
                // closed in OpenConnection.
                var totalServerCount = serversById.Values.Count(s => !s.Ignore);
                var connectedServerCount = serversById.Values.Count(s => s.IsConnected);
                // When nothing is connected after the single attempt, or every server is already
                // connected, no parallel round runs and the next try waits for
                // ReconnectIntervalSeconds.
                if (connectedServerCount > 0 && connectedServerCount < totalServerCount)
                {
                    Logger?.TraceVerbose(GroundLinkTraceCategory.Grpc,
                        "Attempting to connect to all attached servers. {0} of {1} servers currently connected.",
                        connectedServerCount, totalServerCount);
                    var tasks = new Task[totalServerCount];
                    for (int i = 0; i < totalServerCount; i++)
                        tasks[i] = Task.Run(() => OpenConnection());
                    Task.WaitAll(tasks);
                }
            }
            catch (Exception ex)
            {
                SetLastError(ex);
                Logger?.Error(Strings.GroundLink_ConnectToVaultFailed, ex);
            }
            // Failures are recorded in LastError and logged above, then the next attempt is
            // scheduled the same way as after success.
            Connecting = false;
            ScheduleNextConnectionAttempt();
        }

        private void OpenConnection()
        {
            // Checked without channelLock, so the parallel tasks started by ConnectAll do not wait
            // on each other here.
            if (!IsRunning || preparingToStop)
                return;

            IGrpcRemotingConnection connection = null;
            ServerConnectionInfo serverInfo = null;
            bool firstConnectionSuccesful = false;
            try
            {
                // The open timeout is the Quick timeout converted from seconds to milliseconds.
                connection = grpcChannel.OpenConnection(GetHeaders(), settings.Timeouts.Quick*1000);
                var connectionStart = DateTime.UtcNow;

                // A connection whose id a connected server already holds is closed at once and
                // leaves no state behind.
                if (serversById.Values.Any(c => c.IsConnected && c.Connection.Id == connection.Id))
                {
                    connection.Close();
                    Logger?.TraceVerbose(GroundLinkTraceCategory.Grpc, "Duplicate connection opened. Closing. Id: {0}", connection.Id);
                    return;
                }
                Logger?.TraceVerbose(GroundLinkTraceCategory.Grpc, "New connection opened. Id: {0}", connection.Id);
                
                // The connection must be on the remoting channel before the proxy is built,
                // because the proxy is addressed by channel URI and connection id.
                remotingChannel.AddConnection(connection);

                var cloudAgent =
                    remotingOps.CreateCloudAgentProxy(remotingChannel.GetChannelUri(), connection.Id);

                var pingRequestTime = DateTime.UtcNow;
                CloudAgentPingResponse pingResponse = RemoteCallControl.Quick(() => cloudAgent.Ping(GetPingInfo()));

                var pingResponseTime = DateTime.UtcNow;
                // The server is identified by the attachment marked IsCurrent in the ping reply;
                // without one the server is recorded as "<Unknown>".
                var serverId = pingResponse?.VaultServerAttachments?.FirstOrDefault(a => a.IsCurrent)?.ServerId ??
                               "<Unknown>";

                Logger?.TraceVerbose(GroundLinkTraceCategory.Grpc,
                    $"CloudAgent connected. ServerId: {serverId}, Connection Id: {connection.Id}");

                serverInfo = serversById.GetOrAdd(serverId, id => new ServerConnectionInfo(id));

                // A second connection that lands on a server which is already connected is closed.
                if (serverInfo.IsConnected)
                {
                    connection.Close();
                    Logger?.TraceWarning("Duplicate server connection with different id. Server Id: {0}", serverId);
                    return;
                }

                serverInfo.SetConnected(connectionStart, connection, new CyviRel.GroundLink.CloudAgent(cloudAgent), pingRequestTime, 
                    pingResponseTime,pingResponse);

                // From here on a failure still closes the connection but is no longer logged as a
                // failed connect.
                firstConnectionSuccesful = true;

                // A stop that began during the handshake ends in the catch block, which closes the
                // connection and marks the server disconnected without a warning.
                if(!IsRunning || preparingToStop)
                    throw new OperationCanceledException();

                // The attachment list from the first ping registers the other servers, which lets
                // ConnectAll count and reach them.
                UpdateServerList(serverInfo.LastPingResponse.VaultServerAttachments);

                Connected?.Invoke(this, new CloudServerConnectionEventArgs(serverInfo, null));

                // Later closures of this connection go through OnConnectionClosed for the server
                // recorded here.
                connection.Closed += (o, args) =>
                    OnConnectionClosed(serverInfo, args.Exception);
                LastError = null;
            }
            catch (Exception ex)
            {
                // serverInfo is still null if the failure came before the server was identified,
                // so OnConnectionClosed then only updates LastError.
                connection?.Close(ex);
                OnConnectionClosed(serverInfo, ex);

                if (!firstConnectionSuccesful && !(ex is OperationCanceledException))
                    Logger?.TraceWarning(Strings.GroundLink_ConnectToVaultFailed + "\n{0}", ex.StackTrace);
            }
        }

        /// <summary>
        /// Marks the server disconnected, logs it and raises Disconnected, and any exception from
        /// those steps, including from event handlers, is logged instead of being thrown.
        /// </summary>
        private void OnConnectionClosed(ServerConnectionInfo serverInfo, Exception error = null)
        {
            try
            {
                if (serverInfo != null)
                {
                    serverInfo.SetDisconnected(error);
                    if (error == null)
                        Logger?.TraceWarning(Strings.GroundLink_DisconnectedFromVault);
                    else
                        Logger?.TraceWarning(Strings.GroundLink_DisconnectedFromVault + "\n{0}", error.StackTrace);

                    Disconnected?.Invoke(this, new CloudServerConnectionEventArgs(serverInfo, error));
                }

                // LastError changes only when no server is left connected, and a closure without
                // an error clears it to null.
                if (!IsConnected)
                    SetLastError(error);
            }
            catch (Exception ex)
            {
                Logger?.Error(null, ex);
            }
        }

        /// <summary>
        /// Called by the keep-alive tasks and by the Ping proxy operation.
        /// </summary>
        public void PingServer(ServerConnectionInfo serverInfo)
        {
            GroundClientPingInfo pingInfo = null;
            try
            {
                // A server that is not connected is skipped without error.
                if(!serverInfo.IsConnected)
                    return;

                pingInfo = GetPingInfo();

                var reply = RemoteCallControl.Quick(() => serverInfo.PingServer(pingInfo));

                if (reply != null)
                {
                    UpdateServerList(reply.VaultServerAttachments);

                    // A reply saying the remote application is gone throws, and the catch block
                    // closes the connection.
                    if (!reply.RemoteApplicationFound)
                        throw new Exception(ErrorStrings.GroundLink_ZombieApplication);

                    // When the ping asks for repository health, any false entry in the server's
                    // last RepositoryAvailability counts as unhealthy and closes the connection.
                    if (pingInfo.CheckRepositoryConnectionHealth)
                    {
                        if (serverInfo.LastPingResponse.RepositoryAvailability?.Values.Any(v => !v) == true)
                            throw new Exception(ErrorStrings.GroundLink_Client_ConnectionsUnavailable);
                    }
                }
            }
            catch (Exception ex)
            {
                // A ping timeout is tolerated while the connection received a message within the
                // keep-alive interval: with 30 seconds and a last message 10 seconds ago the
                // connection stays open, and at 40 seconds it is closed.
                if (ex is TimeoutException
                    && serverInfo.Connection.LastMessageReceived is DateTime lastMessageTime
                    && (DateTime.Now - lastMessageTime).TotalSeconds < settings.KeepAliveIntervalSeconds)
                {
                    //This is a timeout of the ping we just sent. it's ok, we just won't know some info that we'll find out on the next ping.
                    Logger?.Debug(Strings.GroundLink_PingTimedOutStillHealthy, ex);
                }
                else 
                {
                    serverInfo.Connection.Close(ex);
                }
            }
        }

        private GroundClientPingInfo GetPingInfo()
        {
            // IncludeServerAttachments makes the reply carry the attachment list that
            // UpdateServerList needs.
            return new GroundClientPingInfo(remotingOps.GetServerIdentity())
            {
                IncludeServerAttachments = true
            };
        }

        public virtual bool RunningWithSettings(GrpcClientChannelSettings settings)
        {
            lock (channelLock)
            {
                // False whenever nothing is connected, even if the significant settings match.
                return IsConnected && this.settings.SignificantPropertiesEqual(settings);
            }
        }

        public virtual void UpdateSafeSettings(GrpcClientChannelSettings settings)
        {
            lock (channelLock)
            {
                // When the client is not running, nothing changes and the new values are dropped.
                if (IsRunning)
                {
                    this.settings.UpdateInsignificantPropertiesFrom(settings);
                    
                    remotingChannel.SetTimeouts(this.settings.Timeouts);
                    remotingChannel.MaxMessageSizeToSend = this.settings.MaxMessageSizeToSend;
                    remotingChannel.CompressionSettings = this.settings.Compression;
                }
            }
        }

        private void SetLastError(Exception ex)
        {
            // Unwraps nested AggregateException down to its innermost first InnerException; a null
            // exception sets LastError to null.
            while (ex is AggregateException)
                ex = ex.InnerException;
            LastError = ex?.Message;
        }
        #region IProxyConnectionOperations
        public ServerConnectionStatus[] GetServerConnectionStatuses()
        {
            var list = new List<ServerConnectionStatus>();
            foreach (var server in serversById.Values)
            {
                list.Add(server.GetStatus());
            }
            return list.ToArray();
        }

        /// <summary>
        /// Closes every connection but keeps the servers in the map, so the reconnect loop can
        /// reach them again.
        /// </summary>
        void IProxyConnectionOperations.DisconnectAll()
        {
            foreach (var server in serversById.Values)
            {
                server.Connection?.Close();
            }
        }

        void IProxyConnectionOperations.PingAll()
        {
            // Both manual triggers go through the debouncers with a zero delay rather than running
            // on the caller's thread.
            ScheduleNextKeepAlive(true);
        }

        void IProxyConnectionOperations.ConnectAll()
        {
            ScheduleNextConnectionAttempt(true);
        }

        void IProxyConnectionOperations.Disconnect(string serverId)
        {
            if (string.IsNullOrEmpty(serverId))
                throw new ArgumentNullException(nameof(serverId));

            // An unknown server id throws; the id is included in the message.
            if (!serversById.TryGetValue(serverId, out var server))
                throw new Exception(string.Format(ErrorStrings.GroundLink_ProxyApi_UnknownServer, serverId));

            server.Connection?.Close();
        }

        void IProxyConnectionOperations.Ping(string serverId)
        {
            if (string.IsNullOrEmpty(serverId))
                throw new ArgumentNullException(nameof(serverId));

            if (!serversById.TryGetValue(serverId, out var server))
                throw new Exception(string.Format(ErrorStrings.GroundLink_ProxyApi_UnknownServer, serverId));

            if (!server.IsConnected)
                throw new Exception(string.Format(ErrorStrings.GroundLink_ProxyApi_ServerNotConnected, serverId));

            PingServer(server);
        }

        TimeSpan[] IProxyConnectionOperations.LatencyCheck(string serverId, int maxPingAttempts, TimeSpan maxCheckTime)
        {
            if (string.IsNullOrEmpty(serverId))
                throw new ArgumentNullException(nameof(serverId));

            if (!serversById.TryGetValue(serverId, out var server))
                throw new Exception(string.Format(ErrorStrings.GroundLink_ProxyApi_UnknownServer, serverId));

            if (!server.IsConnected)
                throw new Exception(string.Format(ErrorStrings.GroundLink_ProxyApi_ServerNotConnected, serverId));

            var timeLimit = Task.Delay(maxCheckTime);
            var latencies = new List<TimeSpan>();
            // The time limit is checked only between pings, so the last ping may run past it: with
            // 5 attempts, a 1 second limit and 300 ms pings, 4 latencies are returned. Zero
            // attempts returns an empty array.
            for (int attempt = 0; attempt < maxPingAttempts && !timeLimit.IsCompleted; attempt++)
            {
                var sent = DateTime.Now;
                server.CloudAgent.Ping((GroundClientPingInfo)null);
                latencies.Add(DateTime.Now - sent);
            }
            return latencies.ToArray();
        }
        #endregion
    }
}
