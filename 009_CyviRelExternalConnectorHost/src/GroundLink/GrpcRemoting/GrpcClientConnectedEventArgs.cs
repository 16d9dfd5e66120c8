/*
 * Event data for a newly connected client. Handlers may fill ResponseHeaders, which
 * MFServerRemotingService percent-encodes and returns from NotifyConnectionOpen.
 */
using Grpc.Core;
using System;
using System.Collections.Generic;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    [Serializable]
    public class GrpcClientConnectedEventArgs : GrpcConnectionEventArgs
    {
        public GrpcClientConnectedEventArgs(IGrpcRemotingConnection connection, Exception exception = null) 
            : base(connection, exception)
        { }

        public Dictionary<string, string> ResponseHeaders { get; } 
            = new Dictionary<string, string>();
    }
}
