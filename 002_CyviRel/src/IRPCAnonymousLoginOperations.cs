#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;

namespace CyviRel {
  /// <summary>
  ///Operations granting access to repositories in specific circumstances.
  /// </summary>
  public static partial class IRPCAnonymousLoginOperations
  {
    /// <summary>
    /// Full gRPC service name sent on the wire as the path prefix of every call; it must match the
    /// name the server registered, or calls fail with Unimplemented.
    /// </summary>
    static readonly string __ServiceName = "CyviRel.IRPCAnonymousLoginOperations";

    /// <summary>
    /// Shared serializer for all four message types. Messages that support buffer writing are
    /// written straight into the gRPC buffer writer; others fall back to a full byte array copy.
    /// </summary>
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      if (message is global::Google.Protobuf.IBufferMessage bufferMessage)
      {
        // The payload length must be set before writing to the buffer writer, so the size is
        // computed once up front from the message.
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(bufferMessage, context.GetBufferWriter());
        // Complete without arguments finalizes what was written through the buffer writer; calling
        // the byte array overload as well would send the payload twice.
        context.Complete();
        return;
      }
      // Fallback path for messages without buffer support: the whole message is materialized as
      // one array before it is handed to gRPC.
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    /// <summary>
    /// Per-type cache, so the reflection check runs once for each message type T instead of on
    /// every deserialization.
    /// </summary>
    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    /// <summary>
    /// Shared deserializer. Buffer-capable message types parse directly from the received sequence
    /// without copying; other types parse from a freshly allocated copy of the payload.
    /// </summary>
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    /// <summary>
    /// One marshaller per message type, each pairing the shared serializer with the parser for that
    /// type; client and server must use the same message types for each method or payloads will not
    /// parse.
    /// </summary>
    static readonly grpc::Marshaller<global::CyviRel.SetAnonymousAuthenticationSettingsRequest> __Marshaller_CyviRel_SetAnonymousAuthenticationSettingsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.SetAnonymousAuthenticationSettingsRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.SetAnonymousAuthenticationSettingsResponse> __Marshaller_CyviRel_SetAnonymousAuthenticationSettingsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.SetAnonymousAuthenticationSettingsResponse.Parser));
    static readonly grpc::Marshaller<global::CyviRel.GetAnonymousAuthenticationSettingsRequest> __Marshaller_CyviRel_GetAnonymousAuthenticationSettingsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetAnonymousAuthenticationSettingsRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.GetAnonymousAuthenticationSettingsResponse> __Marshaller_CyviRel_GetAnonymousAuthenticationSettingsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetAnonymousAuthenticationSettingsResponse.Parser));

    /// <summary>
    /// Unary method descriptor: exactly one request and one response per call. The method name
    /// string together with the service name forms the call path, so renaming it breaks
    /// compatibility with existing peers.
    /// </summary>
    static readonly grpc::Method<global::CyviRel.SetAnonymousAuthenticationSettingsRequest, global::CyviRel.SetAnonymousAuthenticationSettingsResponse> __Method_SetAnonymousAuthenticationSettings = new grpc::Method<global::CyviRel.SetAnonymousAuthenticationSettingsRequest, global::CyviRel.SetAnonymousAuthenticationSettingsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetAnonymousAuthenticationSettings",
        __Marshaller_CyviRel_SetAnonymousAuthenticationSettingsRequest,
        __Marshaller_CyviRel_SetAnonymousAuthenticationSettingsResponse);

    static readonly grpc::Method<global::CyviRel.GetAnonymousAuthenticationSettingsRequest, global::CyviRel.GetAnonymousAuthenticationSettingsResponse> __Method_GetAnonymousAuthenticationSettings = new grpc::Method<global::CyviRel.GetAnonymousAuthenticationSettingsRequest, global::CyviRel.GetAnonymousAuthenticationSettingsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetAnonymousAuthenticationSettings",
        __Marshaller_CyviRel_GetAnonymousAuthenticationSettingsRequest,
        __Marshaller_CyviRel_GetAnonymousAuthenticationSettingsResponse);

    /// <summary>Descriptor for this service.</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Index 0 ties this service to the first service declared in the generated reflection file;
      // reordering the services there would make this return the wrong descriptor.
      get { return global::CyviRel.CyvirelInterfacesServicesGenerated1Reflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of IRPCAnonymousLoginOperations</summary>
    [grpc::BindServiceMethod(typeof(IRPCAnonymousLoginOperations), "BindService")]
    public abstract partial class IRPCAnonymousLoginOperationsBase
    {
      /// <summary>
      ///Sets anonymous authentication settings for the vault.
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.SetAnonymousAuthenticationSettingsResponse> SetAnonymousAuthenticationSettings(global::CyviRel.SetAnonymousAuthenticationSettingsRequest request, grpc::ServerCallContext context)
      {
        // Default for servers that do not override this method: clients receive status
        // Unimplemented with an empty detail message.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      ///Gets anonymous authentication settings for a vault.
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.GetAnonymousAuthenticationSettingsResponse> GetAnonymousAuthenticationSettings(global::CyviRel.GetAnonymousAuthenticationSettingsRequest request, grpc::ServerCallContext context)
      {
        // Default for servers that do not override this method: clients receive status
        // Unimplemented with an empty detail message.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for IRPCAnonymousLoginOperations</summary>
    public partial class IRPCAnonymousLoginOperationsClient : grpc::ClientBase<IRPCAnonymousLoginOperationsClient>
    {
      /// <summary>Creates a new client for IRPCAnonymousLoginOperations</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public IRPCAnonymousLoginOperationsClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for IRPCAnonymousLoginOperations that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public IRPCAnonymousLoginOperationsClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected IRPCAnonymousLoginOperationsClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected IRPCAnonymousLoginOperationsClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      ///Sets anonymous authentication settings for the vault.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::CyviRel.SetAnonymousAuthenticationSettingsResponse SetAnonymousAuthenticationSettings(global::CyviRel.SetAnonymousAuthenticationSettingsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Bundles the loose header, deadline and token arguments into CallOptions; a null deadline
        // means the call has no time limit.
        return SetAnonymousAuthenticationSettings(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Sets anonymous authentication settings for the vault.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::CyviRel.SetAnonymousAuthenticationSettingsResponse SetAnonymousAuthenticationSettings(global::CyviRel.SetAnonymousAuthenticationSettingsRequest request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the server replies; a non-OK status surfaces as an
        // RpcException. The null host lets the channel choose the target.
        return CallInvoker.BlockingUnaryCall(__Method_SetAnonymousAuthenticationSettings, null, options, request);
      }
      /// <summary>
      ///Sets anonymous authentication settings for the vault.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::CyviRel.SetAnonymousAuthenticationSettingsResponse> SetAnonymousAuthenticationSettingsAsync(global::CyviRel.SetAnonymousAuthenticationSettingsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Bundles the loose header, deadline and token arguments into CallOptions, then starts the
        // call without blocking.
        return SetAnonymousAuthenticationSettingsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Sets anonymous authentication settings for the vault.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::CyviRel.SetAnonymousAuthenticationSettingsResponse> SetAnonymousAuthenticationSettingsAsync(global::CyviRel.SetAnonymousAuthenticationSettingsRequest request, grpc::CallOptions options)
      {
        // Returns at once; the response, status and trailers are read through the returned call
        // object, and disposing it before completion cancels the call.
        return CallInvoker.AsyncUnaryCall(__Method_SetAnonymousAuthenticationSettings, null, options, request);
      }
      /// <summary>
      ///Gets anonymous authentication settings for a vault.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::CyviRel.GetAnonymousAuthenticationSettingsResponse GetAnonymousAuthenticationSettings(global::CyviRel.GetAnonymousAuthenticationSettingsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Bundles the loose header, deadline and token arguments into CallOptions; a null deadline
        // means the call has no time limit.
        return GetAnonymousAuthenticationSettings(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Gets anonymous authentication settings for a vault.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::CyviRel.GetAnonymousAuthenticationSettingsResponse GetAnonymousAuthenticationSettings(global::CyviRel.GetAnonymousAuthenticationSettingsRequest request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the server replies; a non-OK status surfaces as an
        // RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_GetAnonymousAuthenticationSettings, null, options, request);
      }
      /// <summary>
      ///Gets anonymous authentication settings for a vault.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetAnonymousAuthenticationSettingsResponse> GetAnonymousAuthenticationSettingsAsync(global::CyviRel.GetAnonymousAuthenticationSettingsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Bundles the loose header, deadline and token arguments into CallOptions, then starts the
        // call without blocking.
        return GetAnonymousAuthenticationSettingsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Gets anonymous authentication settings for a vault.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetAnonymousAuthenticationSettingsResponse> GetAnonymousAuthenticationSettingsAsync(global::CyviRel.GetAnonymousAuthenticationSettingsRequest request, grpc::CallOptions options)
      {
        // Returns at once; the response, status and trailers are read through the returned call
        // object.
        return CallInvoker.AsyncUnaryCall(__Method_GetAnonymousAuthenticationSettings, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override IRPCAnonymousLoginOperationsClient NewInstance(ClientBaseConfiguration configuration)
      {
        // Used by ClientBase when deriving a client with altered configuration, such as added
        // interceptors, so the derived client keeps this concrete type.
        return new IRPCAnonymousLoginOperationsClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(IRPCAnonymousLoginOperationsBase serviceImpl)
    {
      // Both methods are registered on every service definition; any method the implementation
      // does not override still answers with Unimplemented.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_SetAnonymousAuthenticationSettings, serviceImpl.SetAnonymousAuthenticationSettings)
          .AddMethod(__Method_GetAnonymousAuthenticationSettings, serviceImpl.GetAnonymousAuthenticationSettings).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, IRPCAnonymousLoginOperationsBase serviceImpl)
    {
      // A null implementation still registers the method descriptors with no handler, which lets
      // binders gather method metadata without a live service object.
      serviceBinder.AddMethod(__Method_SetAnonymousAuthenticationSettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.SetAnonymousAuthenticationSettingsRequest, global::CyviRel.SetAnonymousAuthenticationSettingsResponse>(serviceImpl.SetAnonymousAuthenticationSettings));
      serviceBinder.AddMethod(__Method_GetAnonymousAuthenticationSettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetAnonymousAuthenticationSettingsRequest, global::CyviRel.GetAnonymousAuthenticationSettingsResponse>(serviceImpl.GetAnonymousAuthenticationSettings));
    }

  }
}
#endregion
