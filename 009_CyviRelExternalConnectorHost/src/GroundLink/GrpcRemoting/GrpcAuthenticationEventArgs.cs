using Grpc.Core;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    /// <summary>
    /// Event args that describe the headers (not just authentication headers, named poorly) a client has sent to us.
    /// </summary>
    [Serializable]
    public class GrpcAuthenticationEventArgs
        : EventArgs
    {
        /// <summary>
        /// The header information for authentication (name changed).
        /// </summary>
        public Dictionary<string, string> Headers
        {
            get; private set;
        }

        /// <summary>
        /// This constructor is executed in GRPC.
        /// </summary>
        /// <param name="context">GRPC context.</param>
        public GrpcAuthenticationEventArgs(ServerCallContext context)
        {
            Headers = new Dictionary<string, string>();

            // Headers is an empty dictionary here, never null. It only becomes null through
            // serialization.
            if (context.RequestHeaders == null)
                return;

            // Skip binary headers and add rest to dictionary.
            foreach (var header in context.RequestHeaders)
            {
                // Only string-valued entries are kept. A repeated text key makes Add throw
                // ArgumentException.
                if (!header.IsBinary)
                {
                    Headers.Add(header.Key, header.Value);
                }
            }
        }

        /// <summary>
        /// This constructor is used before and after event is transported through a serializatoin mechanism.
        /// </summary>
        /// <param name="headers">Header data.</param>
        public GrpcAuthenticationEventArgs(Dictionary<string, string> headers)
            : base()
        {
            // The dictionary is stored as given and may be null.
            Headers = headers;
        }

        /// <summary>
        /// Clears the headers before the event args are serialized.
        /// </summary>
        /// <param name="context">Ignored.</param>
        [OnSerializing]
        internal void OnSerializing(StreamingContext context)
        {
            // The serialized form never carries headers. This instance also keeps Headers null
            // after being serialized.
            Headers = null;
        }
    }
}
