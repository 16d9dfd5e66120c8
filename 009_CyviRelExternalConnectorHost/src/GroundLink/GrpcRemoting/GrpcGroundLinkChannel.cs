/*
 * A gRPC channel that opens GroundLink remoting connections to one host and port, and exposes
 * shutdown and state through IGrpcGroundLinkChannel. OpenConnection waits for the server's
 * response headers and accepts the connection only when they name a remoting server id. On any
 * failure the connection is closed with the exception before it is rethrown.
 */
using Grpc.Core;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    public class GrpcGroundLinkChannel : Channel, IGrpcGroundLinkChannel
    {
        public GrpcGroundLinkChannel(string host, int port, ChannelCredentials credentials) : base(host, port, credentials)
        {
        }

        Task IGrpcGroundLinkChannel.ShutdownAsync()
        {
            return this.ShutdownAsync();
        }


        ChannelState IGrpcGroundLinkChannel.State
        {
            get
            {
                return this.State;
            }
        }

        /// <summary>
        /// timeout is in milliseconds and bounds each wait separately, so a failing open can take
        /// about twice its value. A value of 0 makes the waits return at once.
        /// </summary>
        public IGrpcRemotingConnection OpenConnection(Dictionary<string, string> headers, int timeout = 15000)
        {
            if (timeout < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(timeout));
            }
            var remotingConnection = new GrpcRemoteServerConnection(new IRPCGroundLink.IRPCGroundLinkClient(this), headers);

            try
            {

                // Make sure we get connected - this forces the channel to get opened.

                remotingConnection.ResponseHeadersAsync.Wait(timeout);


                // Assign the remoting server ID.

                if (remotingConnection.Headers != null)
                {
                    var serverId = CustomHeaders.GetRemotingServerId(remotingConnection.Headers);
                    if (!string.IsNullOrEmpty(serverId))
                    {
                        remotingConnection.Id = serverId;
                    }
                }
                // Without a server id, the code waits up to timeout for the connection to report
                // closed and then throws. The catch below turns that throw into a Close carrying
                // the exception.
                if (string.IsNullOrEmpty(remotingConnection.Id))
                {
                    TaskCompletionSource<bool> closeTaskSource = new TaskCompletionSource<bool>();
                    remotingConnection.Closed += (s, e) =>
                    {
                        if (e.Exception != null)
                        {
                            closeTaskSource.SetException(e.Exception);
                        }
                        else
                        {
                            closeTaskSource.SetResult(true);
                        }
                    };
                    remotingConnection.MessageReceived += (s, e) => { };
                    closeTaskSource.Task.Wait(timeout);
                    throw new Exception("The server's remoting id was not specified in the response headers.");
                }
            }
            catch (Exception ex)
            {
                // This covers the missing-id throw as well as failures from either wait. The
                // connection is closed before the exception reaches the caller.
                remotingConnection.Close(ex);
                throw;
            }

            return remotingConnection;
        }
    }
}
