/*
 * Feeds received request messages into the .NET Remoting server sink chain. OnRequestReceived runs
 * the chain synchronously on the request's headers and stream, then packages the result as a
 * response carrying the same RequestId. Only synchronous processing is accepted, and one-way calls
 * produce no response.
 */
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
	public class GrpcInboundRequestSink : IServerChannelSink
	{
		private GroundLinkLogger logger;

		public IServerChannelSink NextChannelSink { get; private set; }
		public IDictionary Properties { get; private set; }

		public GrpcInboundRequestSink(IServerChannelSink nextSink, GroundLinkLogger logger = null)
		{
			NextChannelSink = nextSink;
			this.logger = logger;
		}

		public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Supplies no response stream; results come back through the out parameters of
		/// ProcessMessage in OnRequestReceived.
		/// </summary>
		public System.IO.Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers)
		{
			return null;
		}

		/// <summary>
		/// Requests enter through OnRequestReceived instead of this standard sink entry point.
		/// </summary>
		public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders, System.IO.Stream requestStream, out IMessage responseMsg, out ITransportHeaders responseHeaders, out System.IO.Stream responseStream)
		{
			throw new NotSupportedException();
		}

		public RemotingMessageData OnRequestReceived(RemotingMessageData request)
		{
			// Create a new sink-stack with this as the top provider:
			var sinkStack = new ServerChannelSinkStack();
			// This sink sits on top of the stack while the chain runs and is popped afterwards.
			sinkStack.Push(this, null);

			// Turns custom errors off for this call, so the remoting dispatcher does not replace
			// exception details with a generic error.
			request.Headers["__CustomErrorsEnabled"] = false;
			
			DateTime now = DateTime.Now;

			var methodName = request.MethodName ?? "Unknown.Unknown()";
			int threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;

			logger?.TraceVerbose(GroundLinkTraceCategory.RemoteCall,
				$"--> Called: {methodName} Request: {request.RequestId} Thread: {threadId}");


			// No deserialized message is passed, so the next sink reads the request from the
			// headers and stream.
			var status = NextChannelSink.ProcessMessage(
				(IServerChannelSinkStack)sinkStack, null, request.Headers, request.Stream,
				out var responseMessage, out var responseHeaders, out var responseStream);

			if (logger != null)
			{
				// The trace label is the processing status when there is no response message;
				// otherwise it shows whether the call returned or threw.
				var resultStr = responseMessage == null ? Enum.GetName(typeof(ServerProcessing), status) :
						(((responseMessage as IMethodReturnMessage)?.Exception == null) ? "<-- Returning" : "<-- Throwing");
				
				logger.TraceVerbose(GroundLinkTraceCategory.RemoteCall,
					$"{resultStr}: {methodName} in {(DateTime.Now - now).TotalMilliseconds} ms, " +
					$"Request: {request.RequestId} Thread: {threadId}");
			}

			sinkStack.Pop(this);

			// Async results are rejected after the stack is popped, and OneWay returns null so the
			// caller sends nothing.
			if (status == ServerProcessing.Async)
				throw new NotSupportedException("Async processing not supported by sink.");

			if (status == ServerProcessing.OneWay)
				return null;

			// Keeps the request's RequestId so the caller can match the response to its pending
			// call.
			return RemotingMessageData.CreateResponse(request.RequestId, responseHeaders, responseStream);
		}		
	}
}
