/*
 * Declares five unary calls of the CyviRel.IRPCLogin service and three ways to use them: a client
 * whose blocking and async overloads go through a CallInvoker, an abstract server base whose
 * handlers answer Unimplemented until overridden, and two BindService forms that attach a base
 * subclass to a server. Each call's Method descriptor joins the service name, a method name and
 * one marshaller per message type. Every marshaller writes through __Helper_SerializeMessage and
 * reads through __Helper_DeserializeMessage. The static fields depend on textual order: the name
 * and the marshallers are initialised before the descriptors that read them.
 */
#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace CyviRel {
  /// <summary>
  /// Logging in and out (group): the calls that a job makes, in the form grpc_csharp_plugin writes; the service's
  /// other calls stand in its descriptor and join here when a job needs them.
  /// </summary>
  public static partial class IRPCLogin
  {
    /// <summary>
    /// Service part of every call's path: with a method name it becomes "/CyviRel.IRPCLogin/LogIn",
    /// so it must match the server's package and service name exactly, including case. It sits
    /// above the descriptors because static initialisers run in textual order, and declared later
    /// it would still be null when they read it.
    /// </summary>
    static readonly string __ServiceName = "CyviRel.IRPCLogin";

    /// <summary>
    /// Writes one outgoing message into the transport's SerializationContext, picking the path per
    /// message at run time: messages that implement IBufferMessage are written straight into the
    /// context's buffer writer, and any other IMessage is first serialised into a byte array and
    /// handed over whole.
    /// </summary>
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      if (message is global::Google.Protobuf.IBufferMessage bufferMessage)
      {
        // The length is declared before GetBufferWriter is used; it must equal what WriteTo then
        // writes, which holds only while the message is not changed between CalculateSize and
        // WriteTo, for example by another thread.
        context.SetPayloadLength(message.CalculateSize());
        // Serialises directly into the transport's buffer, so no intermediate array of the whole
        // message is allocated on this path.
        global::Google.Protobuf.MessageExtensions.WriteTo(bufferMessage, context.GetBufferWriter());
        // Complete() without arguments ends a payload written through the buffer writer; the
        // return stops the fallback below from completing the same context a second time.
        context.Complete();
        return;
      }
      // Fallback for messages without IBufferMessage: ToByteArray builds a new array, and
      // Complete(byte[]) supplies and finishes the payload in one step.
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    /// <summary>
    /// Holds one flag per message type: a static field of a generic class exists once per closed
    /// type, so the reflection test runs once for LogInRequest, once for LogInResponse, and so on,
    /// not on every call.
    /// </summary>
    static class __Helper_MessageCache<T>
    {
      /// <summary>
      /// True when T implements IBufferMessage, tested through TypeInfo.IsAssignableFrom; the
      /// result decides which parse path __Helper_DeserializeMessage takes for T.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    /// <summary>
    /// Turns a received payload back into a T with the parser that each marshaller lambda binds.
    /// The IMessage&lt;T&gt; constraint ties parser and result type together, so
    /// LogInResponse.Parser can only yield a LogInResponse.
    /// </summary>
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      // Buffer-capable types parse straight from the payload as a ReadOnlySequence<byte>, which
      // may span several segments and needs no contiguous copy.
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      // Reached only when T lacks IBufferMessage: PayloadAsNewBuffer hands over a new array
      // holding the whole payload, which the parser then reads.
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    /// <summary>
    /// Ten marshallers, one per request and response type of the five calls. Each pairs the shared
    /// serialiser, which works on any IMessage, with a lambda that binds its type's static Parser,
    /// so the deserialiser knows which message to build.
    /// </summary>
    static readonly grpc::Marshaller<global::CyviRel.LogOutRequest> __Marshaller_CyviRel_LogOutRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.LogOutRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.LogOutResponse> __Marshaller_CyviRel_LogOutResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.LogOutResponse.Parser));
    static readonly grpc::Marshaller<global::CyviRel.GetServerCapabilitiesRequest> __Marshaller_CyviRel_GetServerCapabilitiesRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetServerCapabilitiesRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.GetServerCapabilitiesResponse> __Marshaller_CyviRel_GetServerCapabilitiesResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetServerCapabilitiesResponse.Parser));
    static readonly grpc::Marshaller<global::CyviRel.LogInWithSessionRequest> __Marshaller_CyviRel_LogInWithSessionRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.LogInWithSessionRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.LogInWithSessionResponse> __Marshaller_CyviRel_LogInWithSessionResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.LogInWithSessionResponse.Parser));
    static readonly grpc::Marshaller<global::CyviRel.GetAuthenticationConfigurationRequest> __Marshaller_CyviRel_GetAuthenticationConfigurationRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetAuthenticationConfigurationRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.GetAuthenticationConfigurationResponse> __Marshaller_CyviRel_GetAuthenticationConfigurationResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetAuthenticationConfigurationResponse.Parser));
    static readonly grpc::Marshaller<global::CyviRel.LogInRequest> __Marshaller_CyviRel_LogInRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.LogInRequest.Parser));
    /// <summary>
    /// The marshallers stay above the Method fields that name them; a descriptor initialised first
    /// would be handed a null marshaller.
    /// </summary>
    static readonly grpc::Marshaller<global::CyviRel.LogInResponse> __Marshaller_CyviRel_LogInResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.LogInResponse.Parser));

    /// <summary>
    /// Unary means one request and one response per call. The client overloads and both BindService
    /// forms use this same object, so its name and marshaller pair decide what both sides put on
    /// the wire; the full path becomes "/CyviRel.IRPCLogin/LogOut".
    /// </summary>
    static readonly grpc::Method<global::CyviRel.LogOutRequest, global::CyviRel.LogOutResponse> __Method_LogOut = new grpc::Method<global::CyviRel.LogOutRequest, global::CyviRel.LogOutResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "LogOut",
        __Marshaller_CyviRel_LogOutRequest,
        __Marshaller_CyviRel_LogOutResponse);

    /// <summary>
    /// Same shape as LogOut; only the name string and the two message types differ, and the name is
    /// what the server routes on.
    /// </summary>
    static readonly grpc::Method<global::CyviRel.GetServerCapabilitiesRequest, global::CyviRel.GetServerCapabilitiesResponse> __Method_GetServerCapabilities = new grpc::Method<global::CyviRel.GetServerCapabilitiesRequest, global::CyviRel.GetServerCapabilitiesResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetServerCapabilities",
        __Marshaller_CyviRel_GetServerCapabilitiesRequest,
        __Marshaller_CyviRel_GetServerCapabilitiesResponse);

    /// <summary>
    /// LogInWithSession has its own request and response types, so its marshallers parse different
    /// messages from LogIn's.
    /// </summary>
    static readonly grpc::Method<global::CyviRel.LogInWithSessionRequest, global::CyviRel.LogInWithSessionResponse> __Method_LogInWithSession = new grpc::Method<global::CyviRel.LogInWithSessionRequest, global::CyviRel.LogInWithSessionResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "LogInWithSession",
        __Marshaller_CyviRel_LogInWithSessionRequest,
        __Marshaller_CyviRel_LogInWithSessionResponse);

    /// <summary>
    /// The type arguments must match the handler and client methods of the same name; the compiler
    /// checks that they agree with the marshallers passed here but not with the server's definition
    /// of the call.
    /// </summary>
    static readonly grpc::Method<global::CyviRel.GetAuthenticationConfigurationRequest, global::CyviRel.GetAuthenticationConfigurationResponse> __Method_GetAuthenticationConfiguration = new grpc::Method<global::CyviRel.GetAuthenticationConfigurationRequest, global::CyviRel.GetAuthenticationConfigurationResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetAuthenticationConfiguration",
        __Marshaller_CyviRel_GetAuthenticationConfigurationRequest,
        __Marshaller_CyviRel_GetAuthenticationConfigurationResponse);

    /// <summary>
    /// The method name is case-sensitive on the wire: a server that only knew "Login" would answer
    /// this call as an unknown method, with status Unimplemented.
    /// </summary>
    static readonly grpc::Method<global::CyviRel.LogInRequest, global::CyviRel.LogInResponse> __Method_LogIn = new grpc::Method<global::CyviRel.LogInRequest, global::CyviRel.LogInResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "LogIn",
        __Marshaller_CyviRel_LogInRequest,
        __Marshaller_CyviRel_LogInResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Reads entry 9, the tenth service, of the file descriptor held by
      // CyvirelInterfacesServicesGenerated2Reflection. The index is positional, so if services in
      // that descriptor are added or reordered this property returns a different service without
      // any error. Nothing is cached; each get repeats the lookup.
      get { return global::CyviRel.CyvirelInterfacesServicesGenerated2Reflection.Descriptor.Services[9]; }
    }

    /// <summary>Base class for server-side implementations of IRPCLogin</summary>
    [grpc::BindServiceMethod(typeof(IRPCLogin), "BindService")]
    public abstract partial class IRPCLoginBase
    {
      /// <summary>
      /// Handlers are virtual, not abstract, so a subclass may override only the calls it serves;
      /// the rest fail per call at run time instead of at compile time.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.LogOutResponse> LogOut(global::CyviRel.LogOutRequest request, grpc::ServerCallContext context)
      {
        // Throws synchronously rather than returning a faulted Task; the gRPC server turns the
        // RpcException into status Unimplemented with empty detail, which a blocking client call
        // then rethrows as RpcException.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.GetServerCapabilitiesResponse> GetServerCapabilities(global::CyviRel.GetServerCapabilitiesRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.LogInWithSessionResponse> LogInWithSession(global::CyviRel.LogInWithSessionRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.GetAuthenticationConfigurationResponse> GetAuthenticationConfiguration(global::CyviRel.GetAuthenticationConfigurationRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.LogInResponse> LogIn(global::CyviRel.LogInRequest request, grpc::ServerCallContext context)
      {
        // A server built on this base without overriding LogIn rejects every LogIn call with
        // Unimplemented, just as for the other four handlers.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }

    /// <summary>Client for IRPCLogin</summary>
    public partial class IRPCLoginClient : grpc::ClientBase<IRPCLoginClient>
    {
      /// <summary>Creates a new client for IRPCLogin</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public IRPCLoginClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for IRPCLogin that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public IRPCLoginClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected IRPCLoginClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected IRPCLoginClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Convenience overload: packs headers, an optional absolute deadline and a cancellation
      /// token into CallOptions and forwards. A null deadline sets no time limit and
      /// default(CancellationToken) is never cancelled, so called without extra arguments it waits
      /// until the server answers or the call fails.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.LogOutResponse LogOut(global::CyviRel.LogOutRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Every optional-argument overload funnels into the CallOptions overload, so a subclass
        // that overrides only the CallOptions form still sees all calls.
        return LogOut(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.LogOutResponse LogOut(global::CyviRel.LogOutRequest request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the response arrives; a non-OK status, including
        // Unimplemented from an unoverridden server handler, surfaces here as an RpcException. The
        // null host leaves the host to the channel or invoker.
        return CallInvoker.BlockingUnaryCall(__Method_LogOut, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.LogOutResponse> LogOutAsync(global::CyviRel.LogOutRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Same packing of headers, deadline and token as the blocking overload, but the call
        // starts without waiting.
        return LogOutAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.LogOutResponse> LogOutAsync(global::CyviRel.LogOutRequest request, grpc::CallOptions options)
      {
        // Returns at once; the response comes through ResponseAsync or by awaiting the
        // AsyncUnaryCall. The call object is IDisposable, and disposing it before the call
        // finishes requests cancellation.
        return CallInvoker.AsyncUnaryCall(__Method_LogOut, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.GetServerCapabilitiesResponse GetServerCapabilities(global::CyviRel.GetServerCapabilitiesRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetServerCapabilities(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.GetServerCapabilitiesResponse GetServerCapabilities(global::CyviRel.GetServerCapabilitiesRequest request, grpc::CallOptions options)
      {
        // Uses the descriptor's own marshallers, so the request is serialised as
        // GetServerCapabilitiesRequest whatever else the client has sent before.
        return CallInvoker.BlockingUnaryCall(__Method_GetServerCapabilities, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetServerCapabilitiesResponse> GetServerCapabilitiesAsync(global::CyviRel.GetServerCapabilitiesRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetServerCapabilitiesAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetServerCapabilitiesResponse> GetServerCapabilitiesAsync(global::CyviRel.GetServerCapabilitiesRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetServerCapabilities, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.LogInWithSessionResponse LogInWithSession(global::CyviRel.LogInWithSessionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return LogInWithSession(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.LogInWithSessionResponse LogInWithSession(global::CyviRel.LogInWithSessionRequest request, grpc::CallOptions options)
      {
        // Blocking form of LogInWithSession; like every call here it needs no earlier call on this
        // client object to succeed first.
        return CallInvoker.BlockingUnaryCall(__Method_LogInWithSession, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.LogInWithSessionResponse> LogInWithSessionAsync(global::CyviRel.LogInWithSessionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return LogInWithSessionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.LogInWithSessionResponse> LogInWithSessionAsync(global::CyviRel.LogInWithSessionRequest request, grpc::CallOptions options)
      {
        // Async form; several AsyncUnaryCall objects from one client can be in flight at the same
        // time, each with its own CallOptions.
        return CallInvoker.AsyncUnaryCall(__Method_LogInWithSession, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.GetAuthenticationConfigurationResponse GetAuthenticationConfiguration(global::CyviRel.GetAuthenticationConfigurationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetAuthenticationConfiguration(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.GetAuthenticationConfigurationResponse GetAuthenticationConfiguration(global::CyviRel.GetAuthenticationConfigurationRequest request, grpc::CallOptions options)
      {
        // Same blocking pattern, carrying GetAuthenticationConfigurationRequest through its own
        // descriptor.
        return CallInvoker.BlockingUnaryCall(__Method_GetAuthenticationConfiguration, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetAuthenticationConfigurationResponse> GetAuthenticationConfigurationAsync(global::CyviRel.GetAuthenticationConfigurationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetAuthenticationConfigurationAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetAuthenticationConfigurationResponse> GetAuthenticationConfigurationAsync(global::CyviRel.GetAuthenticationConfigurationRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetAuthenticationConfiguration, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.LogInResponse LogIn(global::CyviRel.LogInRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return LogIn(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.LogInResponse LogIn(global::CyviRel.LogInRequest request, grpc::CallOptions options)
      {
        // The client imposes no order among its calls: nothing here prevents LogOut before LogIn
        // or tracks whether a login happened; any sequencing is left to the caller and the server.
        return CallInvoker.BlockingUnaryCall(__Method_LogIn, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.LogInResponse> LogInAsync(global::CyviRel.LogInRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return LogInAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.LogInResponse> LogInAsync(global::CyviRel.LogInRequest request, grpc::CallOptions options)
      {
        // Async LogIn: headers passed in CallOptions travel with this call only; the client object
        // keeps no per-login state between calls.
        return CallInvoker.AsyncUnaryCall(__Method_LogIn, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected override IRPCLoginClient NewInstance(ClientBaseConfiguration configuration)
      {
        // ClientBase calls this when it builds a copy with a changed configuration, for example
        // through WithHost, so the copy keeps the concrete type IRPCLoginClient rather than the
        // base type.
        return new IRPCLoginClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(IRPCLoginBase serviceImpl)
    {
      // Builds a ServerServiceDefinition that pairs each descriptor with the matching handler of
      // serviceImpl. The method groups are read at once, so serviceImpl must not be null here,
      // unlike the binder overload. Unoverridden handlers are still registered and answer
      // Unimplemented.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_LogOut, serviceImpl.LogOut)
          .AddMethod(__Method_GetServerCapabilities, serviceImpl.GetServerCapabilities)
          .AddMethod(__Method_LogInWithSession, serviceImpl.LogInWithSession)
          .AddMethod(__Method_GetAuthenticationConfiguration, serviceImpl.GetAuthenticationConfiguration)
          .AddMethod(__Method_LogIn, serviceImpl.LogIn).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, IRPCLoginBase serviceImpl)
    {
      // A null serviceImpl passes a null handler for every method, so the binder learns the five
      // descriptors without any implementation; otherwise each handler becomes a UnaryServerMethod
      // delegate bound to serviceImpl.
      serviceBinder.AddMethod(__Method_LogOut, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.LogOutRequest, global::CyviRel.LogOutResponse>(serviceImpl.LogOut));
      serviceBinder.AddMethod(__Method_GetServerCapabilities, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetServerCapabilitiesRequest, global::CyviRel.GetServerCapabilitiesResponse>(serviceImpl.GetServerCapabilities));
      serviceBinder.AddMethod(__Method_LogInWithSession, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.LogInWithSessionRequest, global::CyviRel.LogInWithSessionResponse>(serviceImpl.LogInWithSession));
      serviceBinder.AddMethod(__Method_GetAuthenticationConfiguration, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetAuthenticationConfigurationRequest, global::CyviRel.GetAuthenticationConfigurationResponse>(serviceImpl.GetAuthenticationConfiguration));
      // Registration order has no meaning for routing: incoming calls are matched by their full
      // method name, such as "/CyviRel.IRPCLogin/LogIn".
      serviceBinder.AddMethod(__Method_LogIn, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.LogInRequest, global::CyviRel.LogInResponse>(serviceImpl.LogIn));
    }
  }
}
#endregion
