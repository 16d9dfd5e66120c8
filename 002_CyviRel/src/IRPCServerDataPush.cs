#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace CyviRel {
  /// <summary>
  /// Server data push (group): one server-streaming call that CyviRelClient.GetDataPushStream opens.
  /// The service stands in no descriptor the code holds; its name follows the other services.
  /// </summary>
  public static partial class IRPCServerDataPush
  {
    static readonly string __ServiceName = "CyviRel.IRPCServerDataPush";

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

    static readonly grpc::Marshaller<global::CyviRel.OpenServerDataPushRequest> __Marshaller_CyviRel_OpenServerDataPushRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.OpenServerDataPushRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.ServerDataPushItem> __Marshaller_CyviRel_ServerDataPushItem = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.ServerDataPushItem.Parser));

    static readonly grpc::Method<global::CyviRel.OpenServerDataPushRequest, global::CyviRel.ServerDataPushItem> __Method_OpenServerDataPush = new grpc::Method<global::CyviRel.OpenServerDataPushRequest, global::CyviRel.ServerDataPushItem>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "OpenServerDataPush",
        __Marshaller_CyviRel_OpenServerDataPushRequest,
        __Marshaller_CyviRel_ServerDataPushItem);

    /// <summary>Base class for server-side implementations of IRPCServerDataPush</summary>
    [grpc::BindServiceMethod(typeof(IRPCServerDataPush), "BindService")]
    public abstract partial class IRPCServerDataPushBase
    {
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task OpenServerDataPush(global::CyviRel.OpenServerDataPushRequest request, grpc::IServerStreamWriter<global::CyviRel.ServerDataPushItem> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }

    /// <summary>Client for IRPCServerDataPush</summary>
    public partial class IRPCServerDataPushClient : grpc::ClientBase<IRPCServerDataPushClient>
    {
      /// <summary>Creates a new client for IRPCServerDataPush</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public IRPCServerDataPushClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for IRPCServerDataPush that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public IRPCServerDataPushClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected IRPCServerDataPushClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected IRPCServerDataPushClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncServerStreamingCall<global::CyviRel.ServerDataPushItem> OpenServerDataPush(global::CyviRel.OpenServerDataPushRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return OpenServerDataPush(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncServerStreamingCall<global::CyviRel.ServerDataPushItem> OpenServerDataPush(global::CyviRel.OpenServerDataPushRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_OpenServerDataPush, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected override IRPCServerDataPushClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCServerDataPushClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(IRPCServerDataPushBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_OpenServerDataPush, serviceImpl.OpenServerDataPush).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, IRPCServerDataPushBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_OpenServerDataPush, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::CyviRel.OpenServerDataPushRequest, global::CyviRel.ServerDataPushItem>(serviceImpl.OpenServerDataPush));
    }
  }
}
#endregion
