using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using CyviRel.GroundLink;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    /// <summary>
    /// CyviRel.ExternalConnectorHost specific ground link remoting client
    /// </summary>
    /// <seealso cref="CyviRel.GroundLink.IClientStatusProvider" />
    public class GroundLinkRemotingClient : IClientStatusProvider
    {
        /// <summary>
        /// Gets the logger.
        /// </summary>
        /// <value>The logger.</value>
        public GroundLinkLogger Logger { get; private set; }

        /// <summary>
        /// Gets or sets the latest settings.
        /// </summary>
        /// <value>The latest settings.</value>
        private GrpcClientChannelSettings settings;

        /// <summary>
        /// Gets the gRPC channel.
        /// </summary>
        /// <value>The channel.</value>
        private readonly GrpcClientChannel channel;

        /// <summary>
        /// Helper methods related to .NET Remoting
        /// </summary>
        private readonly RemotingServicesOperations remotingOps;

        /// <summary>
        /// Manages the delay between reconnection attempts
        /// </summary>
        private readonly Debouncer keepConnectedDebouncer;

        /// <summary>
        /// Gets a value indicating whether the ground link client is running.
        /// </summary>
        /// <value><c>true</c> if this instance is running; otherwise, <c>false</c>.</value>
        public virtual bool IsRunning { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether this instance is connected.
        /// </summary>
        /// <value><c>true</c> if this instance is connected; otherwise, <c>false</c>.</value>
        public virtual bool IsConnected => this.CloudAgent != null;

        /// <summary>
        /// Gets the cloud agent.
        /// </summary>
        /// <value>The cloud agent.</value>
        public virtual CyviRel.GroundLink.CloudAgent CloudAgent { get; protected set; }

        /// <summary>
        /// Occurs when the client is connected successfully.
        /// </summary>
        public virtual event EventHandler<GrpcConnectionEventArgs> Connected;

        /// <summary>
        /// Occurs when the client is disconnected.
        /// </summary>
        public virtual event EventHandler<GrpcConnectionEventArgs> Disconnected;

        /// <summary>
        /// Whether we have tried initializing the client or not.
        /// Used to ensure validations are only
        /// performed once the client *is* connected.
        /// </summary>
        private bool initialized;

        /// <summary>
        /// Gets the time of disconnect.
        /// </summary>
        /// <value>The time of disconnect.</value>
        public DateTime TimeOfDisconnect { get; private set; }

        /// <summary>
        /// Gets the time of the last connection attempt, or DateTime.MinValue if no attempts were made.
        /// </summary>
        public DateTime TimeOfConnectTry { get; private set; }

        /// <summary>
        /// Gets a message explaining why the client last disconnected, or null if it never did.
        /// Reset when the client connects successfully.
        /// </summary>
        public string LastError { get; set; }

        /// <summary>
        /// Allow safe access to <see cref="channel"/>.
        /// </summary>
        private readonly object channelLock = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="GroundLinkRemotingClient"/> class.
        /// </summary>
        /// <param name="logger">The logger to use for errors, warnings and debug messages.</param>
        /// <param name="channel">The channel to use for communication</param>
        /// <param name="remotingOps">Utilities for .NET Remoting operations, can be mocked for testing</param>
        /// <param name="keepConnectedDebouncer">Manages the delay between reconnection attempts</param>
        public GroundLinkRemotingClient(GroundLinkLogger logger = null, GrpcClientChannel channel = null, RemotingServicesOperations remotingOps = null, Debouncer keepConnectedDebouncer = null)
        {
            this.Logger = logger;
            // Each collaborator falls back to a default instance, so callers only pass one in to
            // replace it, for example in tests.
            this.channel = channel ?? new GrpcClientChannel();
            this.remotingOps = remotingOps ?? new RemotingServicesOperations();
            this.keepConnectedDebouncer = keepConnectedDebouncer ?? new Debouncer();

            // Starts as "now" so the client reports itself as disconnected since construction
            // until the first successful connect.
            this.TimeOfDisconnect = DateTime.Now;

            this.channel.Logger = this.Logger;

            this.Logger?.AttachGrpcCoreLogger();

            // All reconnect scheduling happens in OnDisconnected. Connect and KeepAlive failures
            // only close the connection and rely on this event to come back here.
            this.channel.Disconnected += OnDisconnected;
        }

        /// <summary>
        /// Starts the ground link client.
        /// <para>The client will keep trying to connect until <see cref="Stop()"/> is called or the connection succeeds.</para>
        /// </summary>
        /// <param name="settings">The channel settings, including the address to connect to and the vault guid.</param>
        /// <exception cref="System.InvalidOperationException">Client is already running.</exception>
        public virtual void Start(GrpcClientChannelSettings settings)
        {
            lock (channelLock)
            {
                // Start and Stop are paired. A second Start without Stop throws, and IsRunning is
                // set before any setup that might fail.
                if (this.IsRunning)
                {
                    throw new InvalidOperationException("Client is already running.");
                }

                this.Logger?.Info(Strings.GroundLink_ClientStarting);

                this.IsRunning = true;

                try
                {
                    // If any step fails here, Stop unregisters the channel and resets state before
                    // the exception is rethrown. Stop only does this because IsRunning is already
                    // true.
                    this.remotingOps.RegisterChannel(this.channel, ensureSecurity: false);
                    GroundLinkAssemblyResolver.Enable();
                    this.settings = settings;

                    this.channel.SetTimeouts(this.settings.Timeouts);
                    this.channel.MaxMessageSizeToSend = this.settings.MaxMessageSizeToSend;

                    // The timestamp starts when we start trying to connect.
                    this.ScheduleTask(this.Connect, 0);
                }
                catch (Exception)
                {
                    this.Stop();
                    throw;
                }
            }
        }

        /// <summary>
        /// Stops the ground link client if it is running, otherwise does nothing.
        /// </summary>
        public virtual void Stop()
        {
            lock (channelLock)
            {
                if (!this.IsRunning)
                {
                    return;
                }

                this.Logger?.Info(Strings.GroundLink_ClientStopping);

                this.IsRunning = false;
                this.CloudAgent = null; // Allow collection.

                this.keepConnectedDebouncer.Cancel();
                this.settings = null;

                // Stop connection attempts and disconnect if there is still a connection.
                this.channel.StopListening(null);
                this.remotingOps.UnregisterChannel(this.channel);
            }
        }

        /// <summary>
        /// Schedules the next run of <see cref="KeepAlive"/> using <see cref="ScheduleTask"/>
        /// </summary>
        private void ScheduleNextKeepAlive()
        {
            // The keep-alive and reconnect tasks share one debouncer. Scheduling either one is
            // assumed to supersede whatever is pending, and Stop cancels both.
            this.ScheduleTask(this.KeepAlive, this.settings.KeepAliveIntervalSeconds);
        }

        /// <summary>
        /// Schedules the next run of <see cref="Connect"/> using <see cref="ScheduleTask"/>
        /// </summary>
        private void ScheduleNextReconnect()
        {
            this.ScheduleTask(this.Connect, this.settings.ReconnectIntervalSeconds);
        }

        /// <summary>
        /// Schedules the given action to be executed after a specific delay.
        /// Canceling a scheduled task is possible via <see cref="Stop"/>.
        /// </summary>
        /// <param name="action">Action to execute.</param>
        /// <param name="delaySeconds">Seconds to wait before execution.</param>
        private void ScheduleTask(Action action, int delaySeconds)
        {
            // Intervals are configured in seconds, but the debouncer takes milliseconds. For
            // example, 30 becomes 30000.
            this.keepConnectedDebouncer.Schedule(action, delaySeconds * 1000);
        }

        /// <summary>
        /// Pings CloudAgent and calls <see cref="ScheduleNextKeepAlive()"/> on success
        /// or closes the channel connection on failure.
        /// </summary>
        private void KeepAlive()
        {
            lock (channelLock)
            {
                // The lock covers only this check. The ping itself runs outside it, so Stop can
                // run while a ping is still in flight.
                if (!this.IsRunning)
                {
                    return;
                }
            }

            try
            {
                var pingInfo = new GroundClientPingInfo(this.remotingOps.GetServerIdentity());

                // Repository health is only checked after Connect has fully finished. The first
                // keep-alive, scheduled from inside Connect, runs before initialized becomes true.
                if (this.initialized)
                {
                    pingInfo.CheckRepositoryConnectionHealth = true;
                }

                var response = RemoteCallControl.Quick(() => this.CloudAgent.Ping(pingInfo));

                if (pingInfo.CheckRepositoryConnectionHealth)
                {
                    if (!response.RemoteApplicationFound)
                    {
                        throw new Exception(ErrorStrings.GroundLink_ZombieApplication);
                    }

                    // A null availability map passes. Any single false value fails the ping and
                    // closes the connection.
                    if (response.RepositoryAvailability?.Values.Any(v => !v) == true)
                    {
                        // This indicates that at least one repository connection
                        // is not "working": not being available, etc.
                        throw new Exception("One or more repository connections are unavailable.");
                    }
                }

                // Wait a while until the next ping
                this.ScheduleNextKeepAlive();
            }
            catch (Exception ex)
            {
                if (ex is System.TimeoutException)
                {
                    // Keepalive messages only take time on the server.
                    // If we are still receiving messages from the server, maybe
                    // the server is just busy. Wait a little longer.
                    var lastMessage = this.channel?.Connection?.LastMessageReceived;
                    // A timeout is tolerated only if some message arrived within the last
                    // keep-alive interval. For example, with an interval of 30 s, a message 12 s
                    // ago keeps the connection, while one 45 s ago or none at all closes it.
                    if (lastMessage.HasValue
                        && (DateTime.Now - lastMessage.Value).TotalSeconds < this.settings.KeepAliveIntervalSeconds)
                    {
                        // We are still receiving message from the server,
                        // so we assume the server is busy but healthy, let's continue.
                        this.Logger?.Debug(Strings.GroundLink_PingTimedOutStillHealthy, ex);
                        this.ScheduleNextKeepAlive();
                        return;
                    }
                }

                // Closing the connection raises Disconnected, and OnDisconnected schedules the
                // reconnect.
                this.channel?.Connection?.Close(ex);
            }
        }

        /// <summary>
        /// Tries to connect to the running CloudAgent given by the current settings.
        /// In case of success, sets <see cref="CloudAgent"/> and calls <see cref="ScheduleNextKeepAlive()"/>; otherwise,
        /// closes the channel connection so that a reconnect is scheduled.
        /// </summary>
        private void Connect()
        {
            lock (channelLock)
            {
                // This returns quietly when the client is already connected, so a stray scheduled
                // Connect does not open a second connection.
                if (!this.IsRunning || this.IsConnected)
                {
                    return;
                }
            }

            // This is recorded before the attempt, so it reflects the most recent try even if the
            // attempt fails.
            this.TimeOfConnectTry = DateTime.Now;

            try
            {
                var headers = new Dictionary<string, string>();
                headers["cyvirel-groundlink-vault"] = this.settings.VaultGuid;
                headers["cyvirel-groundlink-service"] = "ExternalConnector";
                headers["cyvirel-remoting-server-id"] = this.remotingOps.GetServerIdentity();

                this.channel.Connect(this.settings, headers);

                // If the server returns no remoting server id, the object URL is built directly
                // under the channel URI with no extra path segment.
                string remotePath = "";
                var responseHeaders = this.channel.Connection?.Headers;
                if (responseHeaders != null)
                {
                    var remoteServerId = CustomHeaders.GetRemotingServerId(responseHeaders);
                    if (remoteServerId != null)
                    {
                        remotePath = $"/{remoteServerId}";
                    }
                }

                var remoteObjectUrl = this.channel.GetChannelUri() + remotePath + "/CloudAgent.rem";

                var cloudAgent = remotingOps.CreateRemoteObject<CyviRel.ExternalConnectorHost.GroundLink.CloudAgent.CloudAgentApplication>(remoteObjectUrl);

                // Verify service is running
                RemoteCallControl.Quick(() => cloudAgent.Ping(null));

                this.Logger?.Info(Strings.GroundLink_ConnectedToVault);

                // The flag is cleared before CloudAgent is published and set only after Connected
                // has been raised. Any keep-alive in between pings without the repository health
                // check.
                this.initialized = false;
                this.CloudAgent = new CyviRel.GroundLink.CloudAgent(cloudAgent);

                this.ScheduleNextKeepAlive();
            }
            catch (Exception ex)
            {
                // On failure CloudAgent stays null, so OnDisconnected logs this as a failed
                // connect and schedules a retry. A connect refused before the channel had a
                // connection closes none, so OnDisconnected is called here.
                if (this.channel?.Connection != null)
                    this.channel.Connection.Close(ex);
                else
                    this.OnDisconnected(this, new GrpcConnectionEventArgs(null, ex));
                return;
            }

            // MinValue marks "currently connected". OnDisconnected uses it to stamp the time of
            // the next disconnect only once.
            this.TimeOfDisconnect = DateTime.MinValue;
            this.LastError = null;

            this.Connected?.Invoke(this, new GrpcConnectionEventArgs(this.channel.Connection, null));

            this.initialized = true;
        }

        /// <summary>
        /// Called when the process of <see cref="Connect"/> fails or when <see cref="KeepAlive"/> fails.
        /// Nulls <see cref="CloudAgent"/> and, while running, calls <see cref="ScheduleNextReconnect"/>.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnDisconnected(object sender, GrpcConnectionEventArgs eventArgs)
        {
            // Repeated failed connects keep the original disconnect time rather than moving it
            // forward on each retry.
            if (this.TimeOfDisconnect == DateTime.MinValue)
            {
                this.TimeOfDisconnect = DateTime.Now;
            }

            var stopDetails = "";

            // A null CloudAgent means the connection never finished. That is either a failed
            // connect while running or a Stop, and in neither case is Disconnected raised.
            if (this.CloudAgent == null)
            {
                if (this.IsRunning)
                {
                    stopDetails = Strings.GroundLink_ConnectToVaultFailed;

                    this.Logger?.Warn(stopDetails, eventArgs.Exception);
                }
                else
                {
                    // This usually happens when Stop() is called.
                    stopDetails = Strings.GroundLink_DisconnectedFromVault;
                    this.Logger?.Info(stopDetails);
                }
            }
            else
            {
                stopDetails = Strings.GroundLink_DisconnectedFromVault;

                this.Logger?.Warn(stopDetails, eventArgs.Exception);

                this.CloudAgent = null;
                Disconnected?.Invoke(this, eventArgs);
            }

            if (eventArgs.Exception != null)
            {
                var message = eventArgs.Exception.Message;
                // For an AggregateException, only the first inner exception's message is used.
                if (eventArgs.Exception is AggregateException)
                {
                    message = eventArgs.Exception.InnerException.Message;
                }

                stopDetails += "\n" + message;
            }

            this.LastError = stopDetails;

            // A disconnect after Stop does not reschedule, because IsRunning is already false.
            if (this.IsRunning)
            {
                this.ScheduleNextReconnect();
            }
        }

        /// <summary>
        /// Determines whether the currently used remoting settings are the same as proposed.
        /// Not all settings are considered. E.g., property contollers on server side can change back when this client
        /// is reconnected so they are not considered.
        /// </summary>
        /// <param name="settings">The remoting settings to compare with.</param>
        /// <returns><c>true</c> if the remoting settings match those in use; otherwise, <c>false</c>.</returns>
        public virtual bool RunningWithSettings(GrpcClientChannelSettings settings)
        {
            lock (channelLock)
            {
                // This is false whenever there is no connection, even if the settings match, so
                // callers treat a disconnected client as needing a restart.
                return this.IsConnected &&
                    this.settings.SignificantPropertiesEqual(settings);
            }
        }

        /// <summary>
        /// Update those settings of the remoting client that do not cause a disconnection and reconnection cycle.
        /// </summary>
        /// <param name="settings">The new settings to use.</param>
        public virtual void UpdateSafeSettings(GrpcClientChannelSettings settings)
        {
            lock (channelLock)
            {
                // This does nothing when stopped, because Stop sets settings to null.
                if (this.IsRunning)
                {
                    this.settings.UpdateInsignificantPropertiesFrom(settings);

                    this.channel.SetTimeouts(this.settings.Timeouts);
                    this.channel.MaxMessageSizeToSend = this.settings.MaxMessageSizeToSend;
                }
            }
        }
    }
}
