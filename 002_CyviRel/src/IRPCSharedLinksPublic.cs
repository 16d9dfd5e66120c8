#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace CyviRel {
  /// <summary>
  /// Shared links (group): the calls that a job makes, in the form grpc_csharp_plugin writes; the service's
  /// other calls stand in its descriptor and join here when a job needs them.
  /// </summary>
  public static partial class IRPCSharedLinksPublic
  {
    static readonly string __ServiceName = "CyviRel.IRPCSharedLinksPublic";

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

    static readonly grpc::Marshaller<global::CyviRel.GetWOPIFileInfoRequest> __Marshaller_CyviRel_GetWOPIFileInfoRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetWOPIFileInfoRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.GetWOPIFileInfoResponse> __Marshaller_CyviRel_GetWOPIFileInfoResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetWOPIFileInfoResponse.Parser));

    static readonly grpc::Method<global::CyviRel.GetWOPIFileInfoRequest, global::CyviRel.GetWOPIFileInfoResponse> __Method_GetWOPIFileInfo = new grpc::Method<global::CyviRel.GetWOPIFileInfoRequest, global::CyviRel.GetWOPIFileInfoResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetWOPIFileInfo",
        __Marshaller_CyviRel_GetWOPIFileInfoRequest,
        __Marshaller_CyviRel_GetWOPIFileInfoResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::CyviRel.CyvirelInterfacesServicesGenerated4Reflection.Descriptor.Services[2]; }
    }

    /// <summary>Base class for server-side implementations of IRPCSharedLinksPublic</summary>
    [grpc::BindServiceMethod(typeof(IRPCSharedLinksPublic), "BindService")]
    public abstract partial class IRPCSharedLinksPublicBase
    {
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.GetWOPIFileInfoResponse> GetWOPIFileInfo(global::CyviRel.GetWOPIFileInfoRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }

    /// <summary>Client for IRPCSharedLinksPublic</summary>
    public partial class IRPCSharedLinksPublicClient : grpc::ClientBase<IRPCSharedLinksPublicClient>
    {
      /// <summary>Creates a new client for IRPCSharedLinksPublic</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public IRPCSharedLinksPublicClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for IRPCSharedLinksPublic that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public IRPCSharedLinksPublicClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected IRPCSharedLinksPublicClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected IRPCSharedLinksPublicClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.GetWOPIFileInfoResponse GetWOPIFileInfo(global::CyviRel.GetWOPIFileInfoRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetWOPIFileInfo(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.GetWOPIFileInfoResponse GetWOPIFileInfo(global::CyviRel.GetWOPIFileInfoRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetWOPIFileInfo, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetWOPIFileInfoResponse> GetWOPIFileInfoAsync(global::CyviRel.GetWOPIFileInfoRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetWOPIFileInfoAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetWOPIFileInfoResponse> GetWOPIFileInfoAsync(global::CyviRel.GetWOPIFileInfoRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetWOPIFileInfo, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected override IRPCSharedLinksPublicClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCSharedLinksPublicClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(IRPCSharedLinksPublicBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_GetWOPIFileInfo, serviceImpl.GetWOPIFileInfo).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, IRPCSharedLinksPublicBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_GetWOPIFileInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetWOPIFileInfoRequest, global::CyviRel.GetWOPIFileInfoResponse>(serviceImpl.GetWOPIFileInfo));
    }
  }
}
#endregion
