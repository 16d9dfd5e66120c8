/*
 * Defines the status snapshot of a ground link and the application extension that exposes it.
 * GroundLinkStatusInfo is a serializable record of link state, per-server connections and
 * scheduled times, with a flag test and a copy method. GroundApplicationExtension gets its status
 * from a status manager and forwards each connection operation to an optional proxy operations
 * object, so callers reach both through one extension.
 */
using CyviRel.ExternalConnectorHost.GroundLink.CloudAgent;
using CyviRel.GroundLink;
using CyviRel.Extensibility.Applications;
using CyviRel.VAF.Configuration;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Grpc.Core;
using System.Xml.Serialization;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    [Serializable]
    [DataContract]
    public class GroundLinkStatusInfo
    {
        [DataMember]
        public GroundLinkStatusFlags Flags { get; set; }

        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public Guid Guid { get; set; }

        [DataMember]
        public List<string> Errors { get; set; }

        [DataMember]
        public string LicenseError { get; set; }

        [DataMember]
        public string RemoteLicenseError { get; set; }
        /// <summary>
        /// Starts empty, but DataContract deserialization doesn't run initializers, so a
        /// deserialized instance can hold null here; Clone allows for that.
        /// </summary>
        [DataMember]
        public Dictionary<string, GroundLinkConnectionStatusInfo> Connections { get; set; } = new Dictionary<string, GroundLinkConnectionStatusInfo>();

        [DataMember]
        public string VaultName { get; set; }

        [DataMember]
        public string VaultGuid { get; set; }

        [DataMember]
        public bool CanConnect { get; set; }

        [DataMember]
        public bool IsConnected { get; set; }


        [DataMember]
        public System.DateTime TimeOfDisconnect { get; set; }

        [DataMember]
        public System.DateTime TimeOfConnectTry { get; set; }

        [DataMember]
        public string LastConnectionError { get; set; }
        [DataMember]
        public ServerConnectionStatus[] ServerConnections { get; set; }



        [DataMember]
        public System.DateTime? NextScheduledReconnect { get; set; }

        [DataMember]
        public System.DateTime? NextScheduledHealthCheck { get; set; }

        /// <summary>
        /// Nullable; the dashboard treats only true as connecting, so null and false behave alike
        /// there.
        /// </summary>
        [DataMember]
        public bool? Connecting { get; set; }

        [DataMember]
        public bool Debug { get; set; }

        [DataMember]
        public DateTime ServerTime { get; set; }

        /// <summary>
        /// True only when every bit of flag is set. With Flags holding A and B, HasFlag(A) is true
        /// and HasFlag(A|C) is false; a zero flag always returns true.
        /// </summary>
        public bool HasFlag(GroundLinkStatusFlags flag)
        {
            return (this.Flags & flag) == flag;
        }

        /// <summary>
        /// Errors and Connections get new containers, and each connection is copied through its own
        /// Clone. ServerConnections becomes a new array holding the same elements, and the
        /// remaining members are copied by assignment.
        /// </summary>
        public GroundLinkStatusInfo Clone()
        {
            return new GroundLinkStatusInfo()
            {
                Flags = this.Flags,
                Name = this.Name,
                Guid = this.Guid,
                Errors = this.Errors?.ToList(),
                LicenseError = this.LicenseError,
                RemoteLicenseError = this.RemoteLicenseError,
                Connections = this.Connections?.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.Clone()),
                VaultName = this.VaultName,
                VaultGuid = this.VaultGuid,
                CanConnect = this.CanConnect,
                IsConnected = this.IsConnected,
                TimeOfDisconnect = this.TimeOfDisconnect,
                TimeOfConnectTry = this.TimeOfConnectTry,
                LastConnectionError = this.LastConnectionError,
                ServerConnections = this.ServerConnections?.ToArray(),
                NextScheduledReconnect = this.NextScheduledReconnect,
                NextScheduledHealthCheck = this.NextScheduledHealthCheck,
                Connecting = this.Connecting,
                Debug = this.Debug,
                ServerTime = this.ServerTime
            };
        }
    }
    public class GroundApplicationExtension : ApplicationExtension, IProxyConnectionOperations
    {
        public static ExtensionInfo GetExtensionInfo()
        {
            return new ExtensionInfo(typeof(GroundApplicationExtension).FullName, null, "Wrapped Ground Application", "Access to an application installed on a Ground Link proxy.", "MF_GL_GROUNDAPP");
        }

        /// <summary>
        /// Tracker registration isn't supported: both tracker methods throw
        /// NotImplementedException.
        /// </summary>
        public override void RegisterTracker(IApplicationExtensionTracker tracker)
        {
            throw new NotImplementedException();
        }

        public override void UnregisterTracker(IApplicationExtensionTracker tracker)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The status manager is required and the proxy operations are not; a missing proxy fails
        /// only once an operation is called.
        /// </summary>
        private readonly GroundAppStatusManager statusManager;
        private readonly IProxyConnectionOperations proxyConnOps;

        public Guid AppGuid
        {
            get { return this.statusManager.AppGuid; }
        }

        /// <summary>
        /// Returns the extension itself, so operations go through the explicit interface methods
        /// below and their null check rather than straight to the proxy object.
        /// </summary>
        public IProxyConnectionOperations ConnectionOperations
        {
            get { return this; }
        }

        public GroundApplicationExtension(GroundAppStatusManager statusManager, IProxyConnectionOperations proxyConnOps)
        {
            if (statusManager == null)
                throw new ArgumentNullException(nameof(statusManager));
            this.statusManager = statusManager;
            this.proxyConnOps = proxyConnOps;
        }

        // Virtual for Mono's proxies: the call after '?.' (the ground agent's dashboard) reaches the application's
        // domain through remoting only as a virtual call.
        public virtual GroundLinkStatusInfo GetStatus()
        {
            // Each call asks the status manager again; no snapshot is kept here.
            return this.statusManager.GetStatus();
        }

        /// <summary>
        /// Every explicit interface method calls through here, so with no proxy operations each of
        /// them throws NotImplementedException.
        /// </summary>
        private IProxyConnectionOperations AccessConnectionOps()
        {
            if (this.proxyConnOps == null)
                throw new NotImplementedException();
            return this.proxyConnOps;
        }

        void IProxyConnectionOperations.DisconnectAll()
        {
            this.AccessConnectionOps().DisconnectAll();
        }

        void IProxyConnectionOperations.PingAll()
        {
            this.AccessConnectionOps().PingAll();
        }

        void IProxyConnectionOperations.ConnectAll()
        {
            this.AccessConnectionOps().ConnectAll();
        }

        void IProxyConnectionOperations.Disconnect(string serverId)
        {
            this.AccessConnectionOps().Disconnect(serverId);
        }

        void IProxyConnectionOperations.Ping(string serverId)
        {
            this.AccessConnectionOps().Ping(serverId);
        }

        /// <summary>
        /// The arguments and the measured latencies pass through unchanged.
        /// </summary>
        TimeSpan[] IProxyConnectionOperations.LatencyCheck(string serverId, int maxPingAttempts, TimeSpan maxCheckTime)
        {
            return this.AccessConnectionOps().LatencyCheck(serverId, maxPingAttempts, maxCheckTime);
        }
    }
}
