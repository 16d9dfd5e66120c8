#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace CyviRel {
  /// <summary>
  /// The server version (group): the calls that a job makes, in the form grpc_csharp_plugin writes; the service's
  /// other calls stand in its descriptor and join here when a job needs them.
  /// </summary>
  public static partial class IRPCQueryVersion
  {
    static readonly string __ServiceName = "CyviRel.IRPCQueryVersion";

    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      if (message is global::Google.Protobuf.IBufferMessage bufferMessage)
      {
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(bufferMessage, context.GetBufferWriter());
        context.Complete();
        return;
      }
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    static readonly grpc::Marshaller<global::CyviRel.QueryVersionRequest> __Marshaller_CyviRel_QueryVersionRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.QueryVersionRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.QueryVersionResponse> __Marshaller_CyviRel_QueryVersionResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.QueryVersionResponse.Parser));

    static readonly grpc::Method<global::CyviRel.QueryVersionRequest, global::CyviRel.QueryVersionResponse> __Method_QueryVersion = new grpc::Method<global::CyviRel.QueryVersionRequest, global::CyviRel.QueryVersionResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "QueryVersion",
        __Marshaller_CyviRel_QueryVersionRequest,
        __Marshaller_CyviRel_QueryVersionResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::CyviRel.CyvirelInterfacesServicesGenerated3Reflection.Descriptor.Services[9]; }
    }

    /// <summary>Base class for server-side implementations of IRPCQueryVersion</summary>
    [grpc::BindServiceMethod(typeof(IRPCQueryVersion), "BindService")]
    public abstract partial class IRPCQueryVersionBase
    {
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.QueryVersionResponse> QueryVersion(global::CyviRel.QueryVersionRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }

    /// <summary>Client for IRPCQueryVersion</summary>
    public partial class IRPCQueryVersionClient : grpc::ClientBase<IRPCQueryVersionClient>
    {
      /// <summary>Creates a new client for IRPCQueryVersion</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public IRPCQueryVersionClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for IRPCQueryVersion that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public IRPCQueryVersionClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected IRPCQueryVersionClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected IRPCQueryVersionClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.QueryVersionResponse QueryVersion(global::CyviRel.QueryVersionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return QueryVersion(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.QueryVersionResponse QueryVersion(global::CyviRel.QueryVersionRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_QueryVersion, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.QueryVersionResponse> QueryVersionAsync(global::CyviRel.QueryVersionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return QueryVersionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.QueryVersionResponse> QueryVersionAsync(global::CyviRel.QueryVersionRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_QueryVersion, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected override IRPCQueryVersionClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCQueryVersionClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(IRPCQueryVersionBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_QueryVersion, serviceImpl.QueryVersion).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, IRPCQueryVersionBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_QueryVersion, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.QueryVersionRequest, global::CyviRel.QueryVersionResponse>(serviceImpl.QueryVersion));
    }
  }
}
#endregion
