/*
 * Terminal client channel sink for .NET Remoting that turns a method call into a
 * RemotingMessageData request and sends it through the owning GrpcChannelBase. ProcessMessage
 * blocks on the response, while AsyncProcessRequest hands the send task to AsyncProcessResponse,
 * which forwards the response headers and stream, or an exception, to the sink stack. The provider
 * obtains the sink from the channel itself.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Threading.Tasks;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
	/// <summary>
	/// Channel sink which sends a message over the GRPC connection.
	/// </summary>
	public class GrpcOutboundRequestSink : IClientChannelSink
	{
		/// <inheritdoc />
		public IClientChannelSink NextChannelSink => null;
		
		/// <inheritdoc />
		public IDictionary Properties { get; private set; }

		/// <summary>
		/// The channel.
		/// </summary>
		public GrpcChannelBase Channel { get; private set; }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="channel"></param>
		public GrpcOutboundRequestSink( GrpcChannelBase channel )
		{
			this.Channel = channel;
		}

		/// <inheritdoc />
		public void AsyncProcessRequest( IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream )
		{
			RemotingMessageData requestMessage = this.CreateRequestData( msg, headers, stream );

			Channel.SendRequest( requestMessage ).ContinueWith( t =>
			{
				// The send task itself is passed as state; AsyncProcessResponse casts it back to
				// Task<RemotingMessageData>.
				AsyncProcessResponse( sinkStack, t, null, null );
			} );
		}

		/// <inheritdoc />
		public void AsyncProcessResponse( IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream )
		{
			try
			{
				Task<RemotingMessageData> responseTask = (Task<RemotingMessageData>)state;
				if ( responseTask.IsFaulted )
				{
					sinkStack.DispatchException( responseTask.Exception );
				}
				else
				{
					// A cancelled task is not faulted, so reading Result throws here and the catch
					// wraps it in a RemoteCallFailed exception.
					sinkStack.AsyncProcessResponse( responseTask.Result.Headers, responseTask.Result.Stream );
				}
			}
			catch ( Exception ex )
			{
				sinkStack.DispatchException( new Exception( ErrorStrings.GroundLink_RemoteCallFailed, ex ) );
			}
		}

		/// <inheritdoc />
		public Stream GetRequestStream( IMessage msg, ITransportHeaders headers )
		{
			// Returning null leaves it to the sinks before this one to provide the request stream.
			return null;
		}
		
		/// <inheritdoc />
		public void ProcessMessage( IMessage msg, ITransportHeaders requestHeaders, Stream requestStream, out ITransportHeaders responseHeaders, out Stream responseStream )
		{
			RemotingMessageData requestMessage = this.CreateRequestData( msg, requestHeaders, requestStream );
			var responseMessage = this.Channel.SendRequest( requestMessage ).GetAwaiter().GetResult();

			responseHeaders = responseMessage.Headers;
			responseStream = responseMessage.Stream;
		}

		private RemotingMessageData CreateRequestData( IMessage msg, ITransportHeaders requestHeaders, Stream requestStream )
		{
			// Only method call messages are handled; any other message type fails this cast.
			IMethodCallMessage callMessage = (IMethodCallMessage)msg;
			string requestUri = this.ResolveMethodCallRequestUri( callMessage );

			RemotingMessageData requestMessage = RemotingMessageData.CreateRequest( requestUri, requestHeaders, requestStream );
			requestMessage.ConnectionId = ResolveConnectionIdFromRequestUri( requestUri );

			// For a TypeName "Foo.Bar.Baz, MyAssembly" this yields "Foo.Bar.Baz", then "Baz", and
			// MethodName becomes "Baz.Run()" for a call to Run.
			var typeName = callMessage.TypeName.Split( ',' )[0];
			var shortName = typeName.Split( '.' ).Last();
			requestMessage.MethodName = shortName + "." + callMessage.MethodName + "()";

			return requestMessage;
		}

		private string ResolveMethodCallRequestUri( IMethodCallMessage msg )
		{
			// Parse gives the object URI part of the channel URL; when it yields null, the raw
			// message URI is used.
			this.Channel.Parse( msg.Uri, out string objectUri );
			// An object's URI under Mono is not rooted ("<identity>/<n>.rem", where .NET has "/<identity>/<n>.rem").
			var uri = objectUri ?? msg.Uri;
			return uri.StartsWith( "/" ) ? uri : "/" + uri;
		}
		
		private string ResolveConnectionIdFromRequestUri( string requestUri )
		{
			string connectionId = "";
			// "/abc/1.rem" splits into "", "abc" and "1.rem", giving "abc"; "/1.rem" has only two
			// parts and gives an empty ID.
			if ( requestUri.StartsWith( "/" ) )
			{
				// Get initial relative path.
				var uriParts = requestUri.Split( '/' );
				if ( uriParts.Length > 2 )
				{
					connectionId = uriParts[1];
				}
			}
			return connectionId;
		}
	}

	internal class GrpcOutboundRequestSinkProvider : IClientChannelSinkProvider
	{
		public IClientChannelSinkProvider Next { get; set; }

		public IClientChannelSink CreateSink( IChannelSender channel, string url, object remoteChannelData )
		{
			// Assumes the channel is a GrpcChannelBase; Next is not consulted.
			return ( (GrpcChannelBase)channel ).GetOutboundRequestSink( url, remoteChannelData );
		}
	}
}
