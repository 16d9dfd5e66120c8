/*
 * A remoting channel named grpc-remoting that registers connections handed to it. StartListening
 * and StopListening do nothing, so connections enter only through AddConnection.
 */
using System;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{

    public class MultiServerRemotingChannel : GrpcChannelBase
    {
        public override string ChannelName
        {
            get { return "grpc-remoting"; }
        }


        public virtual void AddConnection(IGrpcRemotingConnection connection)
        {
            // A connection whose Id is already registered is rejected with ArgumentException.
            if (GetConnection(connection.Id) != null)
            {
                throw new ArgumentException("Duplicate connection id.", nameof(connection));
            }
            RegisterConnection(connection, null);
        }


        public override void StartListening(object data) 
        {
          
        }

        public override void StopListening(object data) 
        { 
           
        }


    }
}
