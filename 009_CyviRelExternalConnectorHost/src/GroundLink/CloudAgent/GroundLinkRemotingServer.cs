/*
 * Wraps a gRPC server channel so that remote clients can reach the cloud agent. Initialize must
 * run once before Start. It records the agent and logger, creates a channel over the given
 * remoting service if none was injected, hooks the channel's connect and disconnect events, and
 * marshals the agent object under a fixed name. Start and Stop bring the channel up and down under
 * one lock and keep a private clone of the settings in use, which RunningWithSettings and
 * UpdateSafeSettings compare against and refresh. The remaining methods look up connections by Id
 * and relay channel events to this class's own subscribers.
 */
using System;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
    public class GroundLinkRemotingServer
    {
        public CloudAgentApplication CloudAgent { get; private set; }

        /// <summary>
        /// This stays null until it is injected or created by Initialize, and every connection
        /// query goes through it.
        /// </summary>
        private GrpcServerChannel channel;

        /// <summary>
        /// A private copy taken in Start and cleared in Stop, so it is non-null only while the
        /// server is running.
        /// </summary>
        private CloudAgentSettings settings;

        private readonly RemotingServicesOperations remotingOps;

        public virtual bool IsRunning { get; protected set; }

        public virtual event EventHandler<GrpcConnectionEventArgs> Connected;

        public virtual event EventHandler<GrpcConnectionEventArgs> Disconnected;

        public GroundLinkLogger Logger { get; protected set; }

        public MFServerRemotingService MFServerRemotingService { get; protected set; }

        public Exception LastError { get; protected set; }

        /// <summary>
        /// Both dependencies are optional: a null channel is created later in Initialize, and a
        /// null operations object is replaced by a default instance.
        /// </summary>
        public GroundLinkRemotingServer(GrpcServerChannel channel = null, 
                                        RemotingServicesOperations remotingOps = null)
        {
            this.channel = channel;

            this.remotingOps = remotingOps ?? new RemotingServicesOperations();
        }

        /// <summary>
        /// Stops the channel if the server was left running; otherwise Stop returns at once.
        /// </summary>
        ~GroundLinkRemotingServer()
        {
            Stop();
        }

        /// <summary>
        /// Throws on a null agent or remoting service and on a second call. CloudAgent is set only
        /// after every check passes, so a call that throws leaves the server uninitialized and can
        /// be retried. An injected channel keeps its own logger; only a channel created here is
        /// given this logger.
        /// </summary>
        public virtual void Initialize(CloudAgentApplication cloudAgent, 
                                       MFServerRemotingService mfServerRemotingService,
                                       GroundLinkLogger logger = null)
        {
            if (cloudAgent == null)
            {
                throw new ArgumentNullException(nameof(cloudAgent));
            }

            if (this.CloudAgent != null)
            {
                throw new InvalidOperationException("Already initialized.");
            }

            if (mfServerRemotingService == null)
            {
                throw new ArgumentNullException(nameof(mfServerRemotingService));
            }

            this.CloudAgent = cloudAgent;

            this.Logger = logger;

            if (this.channel == null)
            {
                this.channel = new GrpcServerChannel(mfServerRemotingService, null);

                this.channel.Logger = this.Logger;
            }

            this.channel.Connected += this.OnConnected;

            this.channel.Disconnected += this.OnDisconnected;

            // Marshal this, the cloud agent -> make it available through remoting
            // to the Remoting Services.
            remotingOps.MarshalObject(this.CloudAgent, "CloudAgent.rem");
        }

        /// <summary>
        /// Serializes Start, Stop and RunningWithSettings, so IsRunning and the stored settings
        /// change together as seen by those three.
        /// </summary>
        private readonly object channelLock = new object();

        public virtual bool Start(CloudAgentSettings settings)
        {
            if (settings == null)
            {
                throw new ArgumentNullException("settings");
            }

            if (this.CloudAgent == null)
            {
                throw new InvalidOperationException("Not yet initialized.");
            }

            lock (this.channelLock)
            {
                if (this.IsRunning)
                {
                    throw new InvalidOperationException("The server is already running.");
                }

                // IsRunning is set before anything can fail. Without this, the Stop call in the
                // catch block would return early instead of unregistering and stopping the
                // channel.
                IsRunning = true;
                LastError = null;

                GroundLinkAssemblyResolver.Enable();

                try
                {
                    // Working from a clone means later edits to the caller's object do not change
                    // what this server compares or updates. Timeouts, message size and compression
                    // are applied before the channel is registered and starts listening.
                    this.settings = settings.Clone();
                    this.channel.SetTimeouts(this.settings.Service.Timeouts);
                    this.channel.MaxMessageSizeToSend = this.settings.Service.MaxMessageSizeToSend;
                    this.channel.CompressionSettings = this.settings.Service.Compression;

                    remotingOps.RegisterChannel(this.channel, ensureSecurity: false);

                    this.channel.StartListening(this.settings.Service);

                    // Logs which service the channel made active. For the vault-specific server,
                    // the host and endpoint in the message come from the argument rather than the
                    // clone.
                    if (this.channel.ActiveService == this.channel.MFServerRemotingService)
                    {
                        this.Logger?.Info(Strings.GroundLink_CommonServerStarted);
                    }
                    else if (this.channel.ActiveService == this.channel.VaultRemotingService)
                    {
                        var vaultServerSettings = settings.Service.VaultServer;
                        this.Logger?.Info(
                            string.Format(
                                Strings.GroundLink_VaultSpecificServerStarted,
                                vaultServerSettings.Host,
                                vaultServerSettings.Endpoint));
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // Failure is reported by the return value. The exception is kept in LastError
                    // and the partial start is rolled back through Stop.
                    this.LastError = ex;
					Stop();
                    this.Logger?.Error(Strings.GroundLink_ServerStartFailed, ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Can be called repeatedly. Unregistering and stopping the listener each have their own
        /// try block, so a failure in the first still lets the second run; errors are logged, not
        /// thrown.
        /// </summary>
        public virtual void Stop()
        {
            lock (this.channelLock)
            {
                if (!IsRunning)
                {
                    return;
                }

                IsRunning = false;
                this.settings = null;

                this.Logger?.Info(Strings.GroundLink_ServerStopping);

                try
                {
                    remotingOps.UnregisterChannel(this.channel);
                }
                catch (Exception ex)
                {
                    this.Logger?.Error(exception: ex);
                }

                try
                {
                    this.channel.StopListening(null);
                }
                catch (Exception ex)
                {
                    this.Logger?.Error(exception: ex);
                }
            }
        }

        /// <summary>
        /// Returns true if the Remoting Server is running with the given settings
        /// and the settings relevant to the Remoting Server service (i.e. name, port)
        /// are the same.
        /// </summary>
        public virtual bool RunningWithSettings(CloudAgentSettings settings)
        {
            // IsRunning is tested first. Stop clears the stored settings together with IsRunning
            // under this lock, so the comparison never sees a null stored copy.
            lock (this.channelLock)
            {
                return
                    this.IsRunning &&
                    this.settings.SignificantPropertiesEqual(settings);
            }
        }

        /// <summary>
        /// Does nothing when the argument is null or the server is not running, because no stored
        /// copy exists then. Otherwise it copies the Service properties treated as insignificant
        /// into the stored copy. It then pushes timeouts, message size and compression to the live
        /// channel without re-registering or restarting it. It runs outside the channel lock.
        /// </summary>
        public virtual void UpdateSafeSettings(CloudAgentSettings settings)
        {
            if (settings == null ||
                this.settings == null)
            {
                return;
            }

            this.settings.Service.UpdateInsignificantPropertiesFrom(settings.Service);
            this.channel.SetTimeouts(this.settings.Service.Timeouts);
            this.channel.MaxMessageSizeToSend = this.settings.Service.MaxMessageSizeToSend;
            this.channel.CompressionSettings = this.settings.Service.Compression;
        }

        /// <summary>
        /// The returned connection's Id is checked again, so nothing is closed unless the channel
        /// hands back a connection with exactly this Id.
        /// </summary>
        public virtual void CloseConnection(string connectionId)
        {
            var connection = this.channel.GetConnection(connectionId);
            if (connection != null &&
                connection.Id == connectionId)
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Uses the same lookup and Id check as CloseConnection, but reports the result instead of
        /// acting on it.
        /// </summary>
        public virtual bool ConnectionActive(string connectionId)
        {
            var connection = this.channel.GetConnection(connectionId);
            return
                connection != null &&
                connection.Id == connectionId;
        }

        public virtual IGrpcRemotingConnection GetActiveConnection(string connectionId)
        {
            var connection = this.channel.GetConnection(connectionId);
            if (connection != null &&
                connection.Id == connectionId)
            {
                return connection;
            }

            return null;
        }

        /// <summary>
        /// Returns the channel's array directly and needs a channel to exist.
        /// </summary>
        public virtual IGrpcRemotingConnection[] GetActiveConnections()
        {
            return this.channel.GetConnections();
        }

        /// <summary>
        /// Subscribers to Connected run before the response headers are added. Those headers
        /// advertise this server's remoting identity and its support for decompression.
        /// </summary>
        private void OnConnected(object sender, GrpcConnectionEventArgs eventArgs)
        {
            this.Logger?.Debug(
                string.Format(Strings.GroundLink_ClientConnected, eventArgs.Connection.Id));

            Connected?.Invoke(this, eventArgs);

            if (eventArgs is GrpcClientConnectedEventArgs clientConnectedEventArgs)
            {
                clientConnectedEventArgs.ResponseHeaders.Add("cyvirel-remoting-server-id", this.remotingOps.GetServerIdentity());
                clientConnectedEventArgs.ResponseHeaders.Add("cyvirel-groundlink-decompress-support", "1");
            }
        }

        /// <summary>
        /// Passes the disconnect exception, if any, to the debug log before relaying the event.
        /// </summary>
        private void OnDisconnected(object sender, GrpcConnectionEventArgs eventArgs)
        {
            this.Logger?.Debug(
                string.Format(Strings.GroundLink_ClientDisconnected, eventArgs.Connection.Id), eventArgs.Exception);

            Disconnected?.Invoke(this, eventArgs);
        }
    }
}
