#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;

namespace CyviRel {
  /// <summary>
  /// Administrative API providing access to vault event handlers
  /// </summary>
  public static partial class IRPCEventHandlersAdmin
  {
    static readonly string __ServiceName = "CyviRel.IRPCEventHandlersAdmin";

    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      #if !GRPC_DISABLE_PROTOBUF_BUFFER_SERIALIZATION
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      #endif
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      #if !GRPC_DISABLE_PROTOBUF_BUFFER_SERIALIZATION
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      #endif
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    static readonly grpc::Marshaller<global::CyviRel.GetVaultEventHandlersRequest> __Marshaller_CyviRel_GetVaultEventHandlersRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetVaultEventHandlersRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.GetVaultEventHandlersResponse> __Marshaller_CyviRel_GetVaultEventHandlersResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetVaultEventHandlersResponse.Parser));
    static readonly grpc::Marshaller<global::CyviRel.SetVaultEventHandlersRequest> __Marshaller_CyviRel_SetVaultEventHandlersRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.SetVaultEventHandlersRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.SetVaultEventHandlersResponse> __Marshaller_CyviRel_SetVaultEventHandlersResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.SetVaultEventHandlersResponse.Parser));
    static readonly grpc::Marshaller<global::CyviRel.GetServerEventHandlersRequest> __Marshaller_CyviRel_GetServerEventHandlersRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetServerEventHandlersRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.GetServerEventHandlersResponse> __Marshaller_CyviRel_GetServerEventHandlersResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetServerEventHandlersResponse.Parser));
    static readonly grpc::Marshaller<global::CyviRel.SetServerEventHandlersRequest> __Marshaller_CyviRel_SetServerEventHandlersRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.SetServerEventHandlersRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.SetServerEventHandlersResponse> __Marshaller_CyviRel_SetServerEventHandlersResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.SetServerEventHandlersResponse.Parser));

    static readonly grpc::Method<global::CyviRel.GetVaultEventHandlersRequest, global::CyviRel.GetVaultEventHandlersResponse> __Method_GetVaultEventHandlers = new grpc::Method<global::CyviRel.GetVaultEventHandlersRequest, global::CyviRel.GetVaultEventHandlersResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetVaultEventHandlers",
        __Marshaller_CyviRel_GetVaultEventHandlersRequest,
        __Marshaller_CyviRel_GetVaultEventHandlersResponse);

    static readonly grpc::Method<global::CyviRel.SetVaultEventHandlersRequest, global::CyviRel.SetVaultEventHandlersResponse> __Method_SetVaultEventHandlers = new grpc::Method<global::CyviRel.SetVaultEventHandlersRequest, global::CyviRel.SetVaultEventHandlersResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetVaultEventHandlers",
        __Marshaller_CyviRel_SetVaultEventHandlersRequest,
        __Marshaller_CyviRel_SetVaultEventHandlersResponse);

    static readonly grpc::Method<global::CyviRel.GetServerEventHandlersRequest, global::CyviRel.GetServerEventHandlersResponse> __Method_GetServerEventHandlers = new grpc::Method<global::CyviRel.GetServerEventHandlersRequest, global::CyviRel.GetServerEventHandlersResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetServerEventHandlers",
        __Marshaller_CyviRel_GetServerEventHandlersRequest,
        __Marshaller_CyviRel_GetServerEventHandlersResponse);

    static readonly grpc::Method<global::CyviRel.SetServerEventHandlersRequest, global::CyviRel.SetServerEventHandlersResponse> __Method_SetServerEventHandlers = new grpc::Method<global::CyviRel.SetServerEventHandlersRequest, global::CyviRel.SetServerEventHandlersResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetServerEventHandlers",
        __Marshaller_CyviRel_SetServerEventHandlersRequest,
        __Marshaller_CyviRel_SetServerEventHandlersResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::CyviRel.CyvirelInterfacesServicesGenerated1Reflection.Descriptor.Services[10]; }
    }

    /// <summary>Base class for server-side implementations of IRPCEventHandlersAdmin</summary>
    [grpc::BindServiceMethod(typeof(IRPCEventHandlersAdmin), "BindService")]
    public abstract partial class IRPCEventHandlersAdminBase
    {
      /// <summary>
      ///Gets the event handlers for a vault.
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.GetVaultEventHandlersResponse> GetVaultEventHandlers(global::CyviRel.GetVaultEventHandlersRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      ///Sets the event handlers for a vault.
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.SetVaultEventHandlersResponse> SetVaultEventHandlers(global::CyviRel.SetVaultEventHandlersRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      ///Gets the event handlers for the M-Files Server.
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.GetServerEventHandlersResponse> GetServerEventHandlers(global::CyviRel.GetServerEventHandlersRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      ///Sets the event handlers for the M-Files Server.
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.SetServerEventHandlersResponse> SetServerEventHandlers(global::CyviRel.SetServerEventHandlersRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for IRPCEventHandlersAdmin</summary>
    public partial class IRPCEventHandlersAdminClient : grpc::ClientBase<IRPCEventHandlersAdminClient>
    {
      /// <summary>Creates a new client for IRPCEventHandlersAdmin</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public IRPCEventHandlersAdminClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for IRPCEventHandlersAdmin that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public IRPCEventHandlersAdminClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected IRPCEventHandlersAdminClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected IRPCEventHandlersAdminClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      ///Gets the event handlers for a vault.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::CyviRel.GetVaultEventHandlersResponse GetVaultEventHandlers(global::CyviRel.GetVaultEventHandlersRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetVaultEventHandlers(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Gets the event handlers for a vault.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::CyviRel.GetVaultEventHandlersResponse GetVaultEventHandlers(global::CyviRel.GetVaultEventHandlersRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetVaultEventHandlers, null, options, request);
      }
      /// <summary>
      ///Gets the event handlers for a vault.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetVaultEventHandlersResponse> GetVaultEventHandlersAsync(global::CyviRel.GetVaultEventHandlersRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetVaultEventHandlersAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Gets the event handlers for a vault.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetVaultEventHandlersResponse> GetVaultEventHandlersAsync(global::CyviRel.GetVaultEventHandlersRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetVaultEventHandlers, null, options, request);
      }

      /// <summary>
      ///Sets the event handlers for a vault.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::CyviRel.SetVaultEventHandlersResponse SetVaultEventHandlers(global::CyviRel.SetVaultEventHandlersRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetVaultEventHandlers(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Sets the event handlers for a vault.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::CyviRel.SetVaultEventHandlersResponse SetVaultEventHandlers(global::CyviRel.SetVaultEventHandlersRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetVaultEventHandlers, null, options, request);
      }
      /// <summary>
      ///Sets the event handlers for a vault.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::CyviRel.SetVaultEventHandlersResponse> SetVaultEventHandlersAsync(global::CyviRel.SetVaultEventHandlersRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetVaultEventHandlersAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Sets the event handlers for a vault.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::CyviRel.SetVaultEventHandlersResponse> SetVaultEventHandlersAsync(global::CyviRel.SetVaultEventHandlersRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetVaultEventHandlers, null, options, request);
      }

      /// <summary>
      ///Gets the event handlers for the M-Files Server.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::CyviRel.GetServerEventHandlersResponse GetServerEventHandlers(global::CyviRel.GetServerEventHandlersRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetServerEventHandlers(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Gets the event handlers for the M-Files Server.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::CyviRel.GetServerEventHandlersResponse GetServerEventHandlers(global::CyviRel.GetServerEventHandlersRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetServerEventHandlers, null, options, request);
      }
      /// <summary>
      ///Gets the event handlers for the M-Files Server.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetServerEventHandlersResponse> GetServerEventHandlersAsync(global::CyviRel.GetServerEventHandlersRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetServerEventHandlersAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Gets the event handlers for the M-Files Server.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetServerEventHandlersResponse> GetServerEventHandlersAsync(global::CyviRel.GetServerEventHandlersRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetServerEventHandlers, null, options, request);
      }

      /// <summary>
      ///Sets the event handlers for the M-Files Server.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::CyviRel.SetServerEventHandlersResponse SetServerEventHandlers(global::CyviRel.SetServerEventHandlersRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetServerEventHandlers(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Sets the event handlers for the M-Files Server.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::CyviRel.SetServerEventHandlersResponse SetServerEventHandlers(global::CyviRel.SetServerEventHandlersRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetServerEventHandlers, null, options, request);
      }
      /// <summary>
      ///Sets the event handlers for the M-Files Server.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::CyviRel.SetServerEventHandlersResponse> SetServerEventHandlersAsync(global::CyviRel.SetServerEventHandlersRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetServerEventHandlersAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Sets the event handlers for the M-Files Server.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::CyviRel.SetServerEventHandlersResponse> SetServerEventHandlersAsync(global::CyviRel.SetServerEventHandlersRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetServerEventHandlers, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override IRPCEventHandlersAdminClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCEventHandlersAdminClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(IRPCEventHandlersAdminBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_GetVaultEventHandlers, serviceImpl.GetVaultEventHandlers)
          .AddMethod(__Method_SetVaultEventHandlers, serviceImpl.SetVaultEventHandlers)
          .AddMethod(__Method_GetServerEventHandlers, serviceImpl.GetServerEventHandlers)
          .AddMethod(__Method_SetServerEventHandlers, serviceImpl.SetServerEventHandlers).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, IRPCEventHandlersAdminBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_GetVaultEventHandlers, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetVaultEventHandlersRequest, global::CyviRel.GetVaultEventHandlersResponse>(serviceImpl.GetVaultEventHandlers));
      serviceBinder.AddMethod(__Method_SetVaultEventHandlers, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.SetVaultEventHandlersRequest, global::CyviRel.SetVaultEventHandlersResponse>(serviceImpl.SetVaultEventHandlers));
      serviceBinder.AddMethod(__Method_GetServerEventHandlers, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetServerEventHandlersRequest, global::CyviRel.GetServerEventHandlersResponse>(serviceImpl.GetServerEventHandlers));
      serviceBinder.AddMethod(__Method_SetServerEventHandlers, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.SetServerEventHandlersRequest, global::CyviRel.SetServerEventHandlersResponse>(serviceImpl.SetServerEventHandlers));
    }

  }
}
#endregion
