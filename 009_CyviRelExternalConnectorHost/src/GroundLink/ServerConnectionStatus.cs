using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Remoting.Lifetime;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Assert = System.Diagnostics.Debug;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
    /// <summary>
    /// Data sent to M-Files Ground Link for monitoring status.
    /// </summary>
    [DataContract, Serializable]
    public class ServerConnectionStatus
    {
        /// <summary>
        /// M-Files server identifier.
        /// </summary>
        [DataMember]
        public string ServerId { get; set; }

        /// <summary>
        /// Unique identifier for the connection (distinguishes internal/external connections and also
        /// local/cloud connections).
        /// </summary>
        [DataMember]
        public string ConnectionId { get; set; }

        /// <summary>
        /// If the server is currently connected (or attempting to connect).
        /// </summary>
        [DataMember]
        public bool IsConnected { get; set; } = false;

        /// <summary>
        /// The last time the server was properly connected.
        /// </summary>
        [DataMember]
        public DateTime LastConnected { get; set; } = DateTime.MinValue;

        /// <summary>
        /// The last time the server was disconnected (after being connected).
        /// </summary>
        [DataMember]
        public DateTime LastDisconnected { get; set; } = DateTime.MinValue;

        /// <summary>
        /// The last time when the SDK was tested to see if it was alive.
        /// </summary>
        [DataMember]
        public DateTime LastPingSent { get; set; } = DateTime.MinValue;

		/// <summary>
		/// The last time the SDK responded properly to a ping.
		/// </summary>
		[DataMember]
		public DateTime LastPingResponseReceived { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Last error message.
        /// </summary>
		[DataMember]
        public string LastErrorMessage { get; set; }

        /// <summary>
        /// Stack trace for the last exception.
        /// </summary>
		[DataMember]
		public string LastErrorStack { get; set; }

        /// <summary>
        /// Last time a server login has been checked.
        /// </summary>
		[DataMember]
		public DateTime ServerLastSeen { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Last time we've seen information from GroundLinkExtension app.
        /// </summary>
		[DataMember]
		public DateTime AppLastSeen { get; set; } = DateTime.MinValue;

        /// <summary>
        /// <b>True</b> if initializing, otherwise <b>False</b>.
        /// </summary>
		[DataMember]
		public bool Initializing { get; set; }

        /// <summary>
        /// Whether to ignore from GUI.
        /// </summary>
        [DataMember]
        public bool Ignore { get; set; } = false;

        /// <summary>
        /// Stays DateTime.MinValue until a server heartbeat is recorded.
        /// </summary>
        [DataMember]
        public DateTime LatestServerHeartbeat { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Service connection state.
        /// </summary>
        [DataMember]
        [JsonConverter(typeof(StringEnumConverter))]
        public ServerConnectionState State { get; set; }

        /// <summary>
        /// Vault server license status.
        /// </summary>
        [DataMember]
        public CyviRelAPI.MFApplicationLicenseStatus LicenseStatus { get; set; }

        /// <summary>
        /// License details.
        /// </summary>
        [DataMember]
        public string LicenseDetails { get; set; }
    }
}
