#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace CyviRel {
  /// <summary>
  /// WOPI container tokens (group): the calls that a job makes, in the form grpc_csharp_plugin writes; the service's
  /// other calls stand in its descriptor and join here when a job needs them.
  /// </summary>
  public static partial class IRPCWOPIOperations
  {
    static readonly string __ServiceName = "CyviRel.IRPCWOPIOperations";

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

    static readonly grpc::Marshaller<global::CyviRel.CreateContainerAccessTokenRequest> __Marshaller_CyviRel_CreateContainerAccessTokenRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.CreateContainerAccessTokenRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.CreateContainerAccessTokenResponse> __Marshaller_CyviRel_CreateContainerAccessTokenResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.CreateContainerAccessTokenResponse.Parser));

    static readonly grpc::Method<global::CyviRel.CreateContainerAccessTokenRequest, global::CyviRel.CreateContainerAccessTokenResponse> __Method_CreateContainerAccessToken = new grpc::Method<global::CyviRel.CreateContainerAccessTokenRequest, global::CyviRel.CreateContainerAccessTokenResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CreateContainerAccessToken",
        __Marshaller_CyviRel_CreateContainerAccessTokenRequest,
        __Marshaller_CyviRel_CreateContainerAccessTokenResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::CyviRel.CyvirelInterfacesServicesGenerated5Reflection.Descriptor.Services[9]; }
    }

    /// <summary>Base class for server-side implementations of IRPCWOPIOperations</summary>
    [grpc::BindServiceMethod(typeof(IRPCWOPIOperations), "BindService")]
    public abstract partial class IRPCWOPIOperationsBase
    {
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.CreateContainerAccessTokenResponse> CreateContainerAccessToken(global::CyviRel.CreateContainerAccessTokenRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }

    /// <summary>Client for IRPCWOPIOperations</summary>
    public partial class IRPCWOPIOperationsClient : grpc::ClientBase<IRPCWOPIOperationsClient>
    {
      /// <summary>Creates a new client for IRPCWOPIOperations</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public IRPCWOPIOperationsClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for IRPCWOPIOperations that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public IRPCWOPIOperationsClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected IRPCWOPIOperationsClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected IRPCWOPIOperationsClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.CreateContainerAccessTokenResponse CreateContainerAccessToken(global::CyviRel.CreateContainerAccessTokenRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CreateContainerAccessToken(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.CreateContainerAccessTokenResponse CreateContainerAccessToken(global::CyviRel.CreateContainerAccessTokenRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_CreateContainerAccessToken, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.CreateContainerAccessTokenResponse> CreateContainerAccessTokenAsync(global::CyviRel.CreateContainerAccessTokenRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CreateContainerAccessTokenAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.CreateContainerAccessTokenResponse> CreateContainerAccessTokenAsync(global::CyviRel.CreateContainerAccessTokenRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_CreateContainerAccessToken, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected override IRPCWOPIOperationsClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCWOPIOperationsClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(IRPCWOPIOperationsBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_CreateContainerAccessToken, serviceImpl.CreateContainerAccessToken).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, IRPCWOPIOperationsBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_CreateContainerAccessToken, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.CreateContainerAccessTokenRequest, global::CyviRel.CreateContainerAccessTokenResponse>(serviceImpl.CreateContainerAccessToken));
    }
  }
}
#endregion
