/*
 * Defines the wire contract for the CyviRel.IRPCWOPIOperationsPublic gRPC service: eleven unary
 * calls, each carrying one protobuf request and returning one protobuf response. A shared pair of
 * helpers turns messages into payload bytes and back, per-type marshallers wrap that pair with
 * each message's parser, and one Method object per call joins a request and response marshaller to
 * the service and call name. On the server side, BindService hands those Method objects and the
 * handlers of an IRPCWOPIOperationsPublicBase subclass to gRPC. On the client side, the blocking
 * and async overloads of IRPCWOPIOperationsPublicClient pass the same Method objects to a
 * CallInvoker. All shared state is static and read-only, and the static fields rely on their
 * declaration order.
 */
#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace CyviRel {
  /// <summary>
  /// WOPI files, locks and containers (group): the calls that a job makes, in the form grpc_csharp_plugin writes; the service's
  /// other calls stand in its descriptor and join here when a job needs them.
  /// </summary>
  public static partial class IRPCWOPIOperationsPublic
  {
    /// <summary>
    /// Forms the service half of every call's full name, such as
    /// '/CyviRel.IRPCWOPIOperationsPublic/WOPIFileCheckIn', and client and server must both use it.
    /// If only one side changes it, the server answers the other side's calls with status
    /// Unimplemented. It is declared above the Method fields because static initializers run top to
    /// bottom, so a Method built before it would capture null.
    /// </summary>
    static readonly string __ServiceName = "CyviRel.IRPCWOPIOperationsPublic";

    /// <summary>
    /// Serializer shared by all twenty-two marshallers below. It takes the message as the IMessage
    /// interface, so one delegate fits every message type. Messages that implement IBufferMessage
    /// are written straight into the transport's buffer; any other message goes through an
    /// intermediate byte array.
    /// </summary>
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      // The pattern match tests and casts in one step, so the buffer path gets the typed reference
      // that WriteTo needs without a second cast.
      if (message is global::Google.Protobuf.IBufferMessage bufferMessage)
      {
        // The exact encoded size is announced before anything is written, so the context can size
        // its buffer once. A message whose encoding is empty gives a length of 0 and an empty
        // payload.
        context.SetPayloadLength(message.CalculateSize());
        // Encodes the message's fields directly into the writer the context supplies, with no
        // separate array in between.
        global::Google.Protobuf.MessageExtensions.WriteTo(bufferMessage, context.GetBufferWriter());
        // Calling Complete with no argument ends a payload that was written through the buffer
        // writer. CalculateSize and WriteTo agree on the byte count, so the length announced above
        // matches the bytes actually written.
        context.Complete();
        // Returning here keeps the fallback below from completing the same context a second time.
        return;
      }
      // Fallback for messages without IBufferMessage. ToByteArray encodes the message into a new
      // array of CalculateSize bytes, and Complete(byte[]) hands that array to the transport as
      // the whole payload in one step.
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    /// <summary>
    /// A static generic class gets its own copy of its fields for each type argument. The
    /// reflection test below therefore runs once per message type, not once per deserialized
    /// message.
    /// </summary>
    static class __Helper_MessageCache<T>
    {
      /// <summary>
      /// True when T implements IBufferMessage. For example, with T = GetLockForWOPIRequest, the
      /// check runs once and every later deserialization of that type reads only this stored bool.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    /// <summary>
    /// Deserializer shared by all marshallers. The IMessage&lt;T&gt; constraint lets the caller
    /// pass the type's own MessageParser&lt;T&gt;, so the result comes back typed without a cast.
    /// If the bytes do not form a valid message, ParseFrom throws, and the exception leaves this
    /// method unhandled.
    /// </summary>
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      // Chooses the read path from the cached flag, so picking the path costs one field read per
      // message.
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        // Buffer-aware messages are parsed straight from the payload as a ReadOnlySequence<byte>.
        // That sequence may span several segments, and it is not gathered into one array first.
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      // Other messages need one contiguous array, so the payload is copied into a new byte[] and
      // parsed from that. An empty payload gives a message with every field unset.
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    /// <summary>
    /// Each marshaller pairs the shared serializer with a lambda that binds the matching type's
    /// static Parser, so every request and response type gets its own Marshaller&lt;T&gt;. The
    /// lambda captures nothing but that static parser, so a marshaller keeps no per-call state.
    /// </summary>
    static readonly grpc::Marshaller<global::CyviRel.WOPIFileCheckInRequest> __Marshaller_CyviRel_WOPIFileCheckInRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.WOPIFileCheckInRequest.Parser));
    /// <summary>
    /// No request or response type is shared between two calls here, which is why eleven calls need
    /// twenty-two marshallers. They are listed as request-then-response pairs, in the same order as
    /// the calls.
    /// </summary>
    static readonly grpc::Marshaller<global::CyviRel.WOPIFileCheckInResponse> __Marshaller_CyviRel_WOPIFileCheckInResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.WOPIFileCheckInResponse.Parser));
    static readonly grpc::Marshaller<global::CyviRel.WOPIUploadFileRequest> __Marshaller_CyviRel_WOPIUploadFileRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.WOPIUploadFileRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.WOPIUploadFileResponse> __Marshaller_CyviRel_WOPIUploadFileResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.WOPIUploadFileResponse.Parser));
    static readonly grpc::Marshaller<global::CyviRel.WOPIUploadFileCommitRequest> __Marshaller_CyviRel_WOPIUploadFileCommitRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.WOPIUploadFileCommitRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.WOPIUploadFileCommitResponse> __Marshaller_CyviRel_WOPIUploadFileCommitResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.WOPIUploadFileCommitResponse.Parser));
    /// <summary>
    /// The two download calls have separate request and response types, so changing one call's
    /// messages leaves the other call's marshallers untouched.
    /// </summary>
    static readonly grpc::Marshaller<global::CyviRel.WOPIDownloadFile_BeginRequest> __Marshaller_CyviRel_WOPIDownloadFile_BeginRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.WOPIDownloadFile_BeginRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.WOPIDownloadFile_BeginResponse> __Marshaller_CyviRel_WOPIDownloadFile_BeginResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.WOPIDownloadFile_BeginResponse.Parser));
    static readonly grpc::Marshaller<global::CyviRel.WOPIDownloadFile_ReadBlockRequest> __Marshaller_CyviRel_WOPIDownloadFile_ReadBlockRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.WOPIDownloadFile_ReadBlockRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.WOPIDownloadFile_ReadBlockResponse> __Marshaller_CyviRel_WOPIDownloadFile_ReadBlockResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.WOPIDownloadFile_ReadBlockResponse.Parser));
    /// <summary>
    /// The three lock calls likewise each have their own request and response types and so their
    /// own marshallers.
    /// </summary>
    static readonly grpc::Marshaller<global::CyviRel.GetLockForWOPIRequest> __Marshaller_CyviRel_GetLockForWOPIRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetLockForWOPIRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.GetLockForWOPIResponse> __Marshaller_CyviRel_GetLockForWOPIResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetLockForWOPIResponse.Parser));
    static readonly grpc::Marshaller<global::CyviRel.SetLockForWOPIRequest> __Marshaller_CyviRel_SetLockForWOPIRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.SetLockForWOPIRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.SetLockForWOPIResponse> __Marshaller_CyviRel_SetLockForWOPIResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.SetLockForWOPIResponse.Parser));
    static readonly grpc::Marshaller<global::CyviRel.RemoveLockForWOPIRequest> __Marshaller_CyviRel_RemoveLockForWOPIRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.RemoveLockForWOPIRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.RemoveLockForWOPIResponse> __Marshaller_CyviRel_RemoveLockForWOPIResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.RemoveLockForWOPIResponse.Parser));
    static readonly grpc::Marshaller<global::CyviRel.GetWOPIUserSessionRequest> __Marshaller_CyviRel_GetWOPIUserSessionRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetWOPIUserSessionRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.GetWOPIUserSessionResponse> __Marshaller_CyviRel_GetWOPIUserSessionResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetWOPIUserSessionResponse.Parser));
    static readonly grpc::Marshaller<global::CyviRel.GetContainerInfoRequest> __Marshaller_CyviRel_GetContainerInfoRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetContainerInfoRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.GetContainerInfoResponse> __Marshaller_CyviRel_GetContainerInfoResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetContainerInfoResponse.Parser));
    static readonly grpc::Marshaller<global::CyviRel.GetContainerContentRequest> __Marshaller_CyviRel_GetContainerContentRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetContainerContentRequest.Parser));
    static readonly grpc::Marshaller<global::CyviRel.GetContainerContentResponse> __Marshaller_CyviRel_GetContainerContentResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetContainerContentResponse.Parser));

    /// <summary>
    /// Describes the WOPIFileCheckIn call to both client and server. Unary means one request
    /// message and one response message, and the two marshallers fix the wire format in each
    /// direction. Both marshallers are declared earlier in the class; a marshaller declared after
    /// this line would still be null when this field is built.
    /// </summary>
    static readonly grpc::Method<global::CyviRel.WOPIFileCheckInRequest, global::CyviRel.WOPIFileCheckInResponse> __Method_WOPIFileCheckIn = new grpc::Method<global::CyviRel.WOPIFileCheckInRequest, global::CyviRel.WOPIFileCheckInResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WOPIFileCheckIn",
        __Marshaller_CyviRel_WOPIFileCheckInRequest,
        __Marshaller_CyviRel_WOPIFileCheckInResponse);

    /// <summary>
    /// Same pattern for WOPIUploadFile. The server matches the name string, not the C# field name.
    /// Renaming the field is harmless, but editing the string breaks the call for peers that still
    /// use the old name.
    /// </summary>
    static readonly grpc::Method<global::CyviRel.WOPIUploadFileRequest, global::CyviRel.WOPIUploadFileResponse> __Method_WOPIUploadFile = new grpc::Method<global::CyviRel.WOPIUploadFileRequest, global::CyviRel.WOPIUploadFileResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WOPIUploadFile",
        __Marshaller_CyviRel_WOPIUploadFileRequest,
        __Marshaller_CyviRel_WOPIUploadFileResponse);

    /// <summary>
    /// WOPIUploadFileCommit is its own unary call. Nothing in this class links it to an earlier
    /// WOPIUploadFile, so the client enforces no order between the two.
    /// </summary>
    static readonly grpc::Method<global::CyviRel.WOPIUploadFileCommitRequest, global::CyviRel.WOPIUploadFileCommitResponse> __Method_WOPIUploadFileCommit = new grpc::Method<global::CyviRel.WOPIUploadFileCommitRequest, global::CyviRel.WOPIUploadFileCommitResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WOPIUploadFileCommit",
        __Marshaller_CyviRel_WOPIUploadFileCommitRequest,
        __Marshaller_CyviRel_WOPIUploadFileCommitResponse);

    /// <summary>
    /// The wire name WOPIDownloadFile_Begin keeps its underscore exactly as written, and it must
    /// match the service definition character for character.
    /// </summary>
    static readonly grpc::Method<global::CyviRel.WOPIDownloadFile_BeginRequest, global::CyviRel.WOPIDownloadFile_BeginResponse> __Method_WOPIDownloadFile_Begin = new grpc::Method<global::CyviRel.WOPIDownloadFile_BeginRequest, global::CyviRel.WOPIDownloadFile_BeginResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WOPIDownloadFile_Begin",
        __Marshaller_CyviRel_WOPIDownloadFile_BeginRequest,
        __Marshaller_CyviRel_WOPIDownloadFile_BeginResponse);

    /// <summary>
    /// Declared Unary rather than as a streaming type, so the client overloads below return one
    /// response per invocation and no stream reader.
    /// </summary>
    static readonly grpc::Method<global::CyviRel.WOPIDownloadFile_ReadBlockRequest, global::CyviRel.WOPIDownloadFile_ReadBlockResponse> __Method_WOPIDownloadFile_ReadBlock = new grpc::Method<global::CyviRel.WOPIDownloadFile_ReadBlockRequest, global::CyviRel.WOPIDownloadFile_ReadBlockResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WOPIDownloadFile_ReadBlock",
        __Marshaller_CyviRel_WOPIDownloadFile_ReadBlockRequest,
        __Marshaller_CyviRel_WOPIDownloadFile_ReadBlockResponse);

    /// <summary>
    /// GetLockForWOPI, SetLockForWOPI and RemoveLockForWOPI are three independent unary calls. Each
    /// is sent on its own, and the client shares no call state among them.
    /// </summary>
    static readonly grpc::Method<global::CyviRel.GetLockForWOPIRequest, global::CyviRel.GetLockForWOPIResponse> __Method_GetLockForWOPI = new grpc::Method<global::CyviRel.GetLockForWOPIRequest, global::CyviRel.GetLockForWOPIResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetLockForWOPI",
        __Marshaller_CyviRel_GetLockForWOPIRequest,
        __Marshaller_CyviRel_GetLockForWOPIResponse);

    static readonly grpc::Method<global::CyviRel.SetLockForWOPIRequest, global::CyviRel.SetLockForWOPIResponse> __Method_SetLockForWOPI = new grpc::Method<global::CyviRel.SetLockForWOPIRequest, global::CyviRel.SetLockForWOPIResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetLockForWOPI",
        __Marshaller_CyviRel_SetLockForWOPIRequest,
        __Marshaller_CyviRel_SetLockForWOPIResponse);

    static readonly grpc::Method<global::CyviRel.RemoveLockForWOPIRequest, global::CyviRel.RemoveLockForWOPIResponse> __Method_RemoveLockForWOPI = new grpc::Method<global::CyviRel.RemoveLockForWOPIRequest, global::CyviRel.RemoveLockForWOPIResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "RemoveLockForWOPI",
        __Marshaller_CyviRel_RemoveLockForWOPIRequest,
        __Marshaller_CyviRel_RemoveLockForWOPIResponse);

    /// <summary>
    /// GetWOPIUserSession has the same shape. Its headers and deadline come only from the
    /// CallOptions passed with each call, never from anything stored in this class.
    /// </summary>
    static readonly grpc::Method<global::CyviRel.GetWOPIUserSessionRequest, global::CyviRel.GetWOPIUserSessionResponse> __Method_GetWOPIUserSession = new grpc::Method<global::CyviRel.GetWOPIUserSessionRequest, global::CyviRel.GetWOPIUserSessionResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetWOPIUserSession",
        __Marshaller_CyviRel_GetWOPIUserSessionRequest,
        __Marshaller_CyviRel_GetWOPIUserSessionResponse);

    /// <summary>
    /// GetContainerInfo and GetContainerContent are the last two of the eleven calls that both
    /// BindService overloads register.
    /// </summary>
    static readonly grpc::Method<global::CyviRel.GetContainerInfoRequest, global::CyviRel.GetContainerInfoResponse> __Method_GetContainerInfo = new grpc::Method<global::CyviRel.GetContainerInfoRequest, global::CyviRel.GetContainerInfoResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetContainerInfo",
        __Marshaller_CyviRel_GetContainerInfoRequest,
        __Marshaller_CyviRel_GetContainerInfoResponse);

    static readonly grpc::Method<global::CyviRel.GetContainerContentRequest, global::CyviRel.GetContainerContentResponse> __Method_GetContainerContent = new grpc::Method<global::CyviRel.GetContainerContentRequest, global::CyviRel.GetContainerContentResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetContainerContent",
        __Marshaller_CyviRel_GetContainerContentRequest,
        __Marshaller_CyviRel_GetContainerContentResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Returns the service at index 10 of the file descriptor's Services list, which protobuf
      // fills in the order the services are declared in the .proto file. The neighboring
      // IRPCWOPIOperations reads index 9 of the same list. If the index and that order fall out of
      // step, this property describes a different service than the Method objects above.
      get { return global::CyviRel.CyvirelInterfacesServicesGenerated5Reflection.Descriptor.Services[10]; }
    }

    /// <summary>Base class for server-side implementations of IRPCWOPIOperationsPublic</summary>
    [grpc::BindServiceMethod(typeof(IRPCWOPIOperationsPublic), "BindService")]
    public abstract partial class IRPCWOPIOperationsPublicBase
    {
      /// <summary>
      /// The BindServiceMethod attribute on this class names BindService, so a host can find the
      /// binding method by reflection. A subclass overrides the calls it serves and inherits the
      /// Unimplemented stub for the rest.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.WOPIFileCheckInResponse> WOPIFileCheckIn(global::CyviRel.WOPIFileCheckInRequest request, grpc::ServerCallContext context)
      {
        // The stub throws right away instead of returning a faulted Task. gRPC reports the
        // RpcException to the client as status Unimplemented, and the client sees it as an
        // RpcException of its own.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// An override returns a Task of the response. Its ServerCallContext gives the handler this
      /// call's request headers, deadline and cancellation token.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.WOPIUploadFileResponse> WOPIUploadFile(global::CyviRel.WOPIUploadFileRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.WOPIUploadFileCommitResponse> WOPIUploadFileCommit(global::CyviRel.WOPIUploadFileCommitRequest request, grpc::ServerCallContext context)
      {
        // Each stub is overridden on its own. Overriding WOPIUploadFile alone leaves
        // WOPIUploadFileCommit answering Unimplemented.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.WOPIDownloadFile_BeginResponse> WOPIDownloadFile_Begin(global::CyviRel.WOPIDownloadFile_BeginRequest request, grpc::ServerCallContext context)
      {
        // If a handler's Task faults with an RpcException, that exception's status is sent to the
        // client. Other exceptions reach the client as status Unknown.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.WOPIDownloadFile_ReadBlockResponse> WOPIDownloadFile_ReadBlock(global::CyviRel.WOPIDownloadFile_ReadBlockRequest request, grpc::ServerCallContext context)
      {
        // Each call to this handler serves exactly one request and completes with exactly one
        // response, matching the Unary type of its Method field.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.GetLockForWOPIResponse> GetLockForWOPI(global::CyviRel.GetLockForWOPIRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.SetLockForWOPIResponse> SetLockForWOPI(global::CyviRel.SetLockForWOPIRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.RemoveLockForWOPIResponse> RemoveLockForWOPI(global::CyviRel.RemoveLockForWOPIRequest request, grpc::ServerCallContext context)
      {
        // Server handlers run for one request at a time per call. Any lock or session state they
        // share across calls has to live in the implementing instance, which BindService shares
        // among all eleven handlers.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.GetWOPIUserSessionResponse> GetWOPIUserSession(global::CyviRel.GetWOPIUserSessionRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.GetContainerInfoResponse> GetContainerInfo(global::CyviRel.GetContainerInfoRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CyviRel.GetContainerContentResponse> GetContainerContent(global::CyviRel.GetContainerContentRequest request, grpc::ServerCallContext context)
      {
        // Last of the eleven stubs. Each stub's request and response types must match its Method
        // field, or the UnaryServerMethod delegates in BindService would not compile.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }

    /// <summary>Client for IRPCWOPIOperationsPublic</summary>
    public partial class IRPCWOPIOperationsPublicClient : grpc::ClientBase<IRPCWOPIOperationsPublicClient>
    {
      /// <summary>Creates a new client for IRPCWOPIOperationsPublic</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public IRPCWOPIOperationsPublicClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for IRPCWOPIOperationsPublic that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public IRPCWOPIOperationsPublicClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected IRPCWOPIOperationsPublicClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected IRPCWOPIOperationsPublicClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Convenience overload that packs headers, deadline and cancellationToken into a CallOptions
      /// and passes it to the overload below, so both forms end in the same invoker call. Left at
      /// their defaults, they mean no extra metadata, no deadline and a token that never cancels.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.WOPIFileCheckInResponse WOPIFileCheckIn(global::CyviRel.WOPIFileCheckInRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // The deadline is an absolute DateTime, not a duration. For example,
        // DateTime.UtcNow.AddSeconds(5) gives the call five seconds from now.
        return WOPIFileCheckIn(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.WOPIFileCheckInResponse WOPIFileCheckIn(global::CyviRel.WOPIFileCheckInRequest request, grpc::CallOptions options)
      {
        // BlockingUnaryCall holds the calling thread until the response arrives, then returns it.
        // A non-OK status is thrown as RpcException. The null argument is the host, so the
        // channel's own target is used.
        return CallInvoker.BlockingUnaryCall(__Method_WOPIFileCheckIn, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.WOPIFileCheckInResponse> WOPIFileCheckInAsync(global::CyviRel.WOPIFileCheckInRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Same packing into CallOptions as the blocking overload, leading to the async invoker
        // call below.
        return WOPIFileCheckInAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.WOPIFileCheckInResponse> WOPIFileCheckInAsync(global::CyviRel.WOPIFileCheckInRequest request, grpc::CallOptions options)
      {
        // AsyncUnaryCall starts the call and returns at once. Awaiting it yields the response or
        // throws RpcException. Disposing it before completion cancels the call.
        return CallInvoker.AsyncUnaryCall(__Method_WOPIFileCheckIn, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.WOPIUploadFileResponse WOPIUploadFile(global::CyviRel.WOPIUploadFileRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Upload request forms follow the same two-step forwarding as every other call in this
        // client.
        return WOPIUploadFile(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.WOPIUploadFileResponse WOPIUploadFile(global::CyviRel.WOPIUploadFileRequest request, grpc::CallOptions options)
      {
        // When CallOptions carries a deadline and the call is still running at that time, it ends
        // with StatusCode.DeadlineExceeded, which is thrown here as RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_WOPIUploadFile, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.WOPIUploadFileResponse> WOPIUploadFileAsync(global::CyviRel.WOPIUploadFileRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WOPIUploadFileAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.WOPIUploadFileResponse> WOPIUploadFileAsync(global::CyviRel.WOPIUploadFileRequest request, grpc::CallOptions options)
      {
        // Besides the response, the returned AsyncUnaryCall exposes the response headers and, once
        // the call has finished, its status and trailers.
        return CallInvoker.AsyncUnaryCall(__Method_WOPIUploadFile, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.WOPIUploadFileCommitResponse WOPIUploadFileCommit(global::CyviRel.WOPIUploadFileCommitRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WOPIUploadFileCommit(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.WOPIUploadFileCommitResponse WOPIUploadFileCommit(global::CyviRel.WOPIUploadFileCommitRequest request, grpc::CallOptions options)
      {
        // The client object keeps no per-call state, so one instance can issue any of the eleven
        // calls, one after another, without setup between them.
        return CallInvoker.BlockingUnaryCall(__Method_WOPIUploadFileCommit, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.WOPIUploadFileCommitResponse> WOPIUploadFileCommitAsync(global::CyviRel.WOPIUploadFileCommitRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WOPIUploadFileCommitAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.WOPIUploadFileCommitResponse> WOPIUploadFileCommitAsync(global::CyviRel.WOPIUploadFileCommitRequest request, grpc::CallOptions options)
      {
        // Async form of the commit call. Like every call here, it sends nothing until invoked and
        // is not tied to any earlier upload call.
        return CallInvoker.AsyncUnaryCall(__Method_WOPIUploadFileCommit, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.WOPIDownloadFile_BeginResponse WOPIDownloadFile_Begin(global::CyviRel.WOPIDownloadFile_BeginRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WOPIDownloadFile_Begin(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.WOPIDownloadFile_BeginResponse WOPIDownloadFile_Begin(global::CyviRel.WOPIDownloadFile_BeginRequest request, grpc::CallOptions options)
      {
        // Cancelling the CancellationToken carried in CallOptions ends a running call with
        // StatusCode.Cancelled, which is thrown here as RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_WOPIDownloadFile_Begin, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.WOPIDownloadFile_BeginResponse> WOPIDownloadFile_BeginAsync(global::CyviRel.WOPIDownloadFile_BeginRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WOPIDownloadFile_BeginAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.WOPIDownloadFile_BeginResponse> WOPIDownloadFile_BeginAsync(global::CyviRel.WOPIDownloadFile_BeginRequest request, grpc::CallOptions options)
      {
        // Returns as soon as the call is started, so a caller can begin this call and do other
        // work before awaiting it.
        return CallInvoker.AsyncUnaryCall(__Method_WOPIDownloadFile_Begin, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.WOPIDownloadFile_ReadBlockResponse WOPIDownloadFile_ReadBlock(global::CyviRel.WOPIDownloadFile_ReadBlockRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WOPIDownloadFile_ReadBlock(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.WOPIDownloadFile_ReadBlockResponse WOPIDownloadFile_ReadBlock(global::CyviRel.WOPIDownloadFile_ReadBlockRequest request, grpc::CallOptions options)
      {
        // Each invocation is a separate round trip over the channel, and this blocking form holds
        // the calling thread for all of it. Code already on an async path should prefer the Async
        // overload.
        return CallInvoker.BlockingUnaryCall(__Method_WOPIDownloadFile_ReadBlock, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.WOPIDownloadFile_ReadBlockResponse> WOPIDownloadFile_ReadBlockAsync(global::CyviRel.WOPIDownloadFile_ReadBlockRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WOPIDownloadFile_ReadBlockAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.WOPIDownloadFile_ReadBlockResponse> WOPIDownloadFile_ReadBlockAsync(global::CyviRel.WOPIDownloadFile_ReadBlockRequest request, grpc::CallOptions options)
      {
        // Async block read. Awaiting the returned call gives the single ReadBlock response for
        // this one request.
        return CallInvoker.AsyncUnaryCall(__Method_WOPIDownloadFile_ReadBlock, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.GetLockForWOPIResponse GetLockForWOPI(global::CyviRel.GetLockForWOPIRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetLockForWOPI(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.GetLockForWOPIResponse GetLockForWOPI(global::CyviRel.GetLockForWOPIRequest request, grpc::CallOptions options)
      {
        // Blocking lock query. A failure status arrives as RpcException rather than as a field of
        // the response.
        return CallInvoker.BlockingUnaryCall(__Method_GetLockForWOPI, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetLockForWOPIResponse> GetLockForWOPIAsync(global::CyviRel.GetLockForWOPIRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetLockForWOPIAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetLockForWOPIResponse> GetLockForWOPIAsync(global::CyviRel.GetLockForWOPIRequest request, grpc::CallOptions options)
      {
        // Async form of the lock query. Its response or RpcException arrives only when the call is
        // awaited.
        return CallInvoker.AsyncUnaryCall(__Method_GetLockForWOPI, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.SetLockForWOPIResponse SetLockForWOPI(global::CyviRel.SetLockForWOPIRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Metadata passed as headers goes out with this one request only; the client does not keep
        // it for later calls.
        return SetLockForWOPI(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.SetLockForWOPIResponse SetLockForWOPI(global::CyviRel.SetLockForWOPIRequest request, grpc::CallOptions options)
      {
        // Blocking form of setting a lock. It returns only after the server has answered or the
        // call has failed.
        return CallInvoker.BlockingUnaryCall(__Method_SetLockForWOPI, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.SetLockForWOPIResponse> SetLockForWOPIAsync(global::CyviRel.SetLockForWOPIRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetLockForWOPIAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.SetLockForWOPIResponse> SetLockForWOPIAsync(global::CyviRel.SetLockForWOPIRequest request, grpc::CallOptions options)
      {
        // Async form of setting a lock. Several of these can be in flight at once, because each
        // returned AsyncUnaryCall tracks its own call.
        return CallInvoker.AsyncUnaryCall(__Method_SetLockForWOPI, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.RemoveLockForWOPIResponse RemoveLockForWOPI(global::CyviRel.RemoveLockForWOPIRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RemoveLockForWOPI(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.RemoveLockForWOPIResponse RemoveLockForWOPI(global::CyviRel.RemoveLockForWOPIRequest request, grpc::CallOptions options)
      {
        // Blocking form of removing a lock. It is sent as its own call, independent of any earlier
        // SetLockForWOPI.
        return CallInvoker.BlockingUnaryCall(__Method_RemoveLockForWOPI, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.RemoveLockForWOPIResponse> RemoveLockForWOPIAsync(global::CyviRel.RemoveLockForWOPIRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RemoveLockForWOPIAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.RemoveLockForWOPIResponse> RemoveLockForWOPIAsync(global::CyviRel.RemoveLockForWOPIRequest request, grpc::CallOptions options)
      {
        // Async form of removing a lock. It has the same status and exception behavior as the
        // other async calls.
        return CallInvoker.AsyncUnaryCall(__Method_RemoveLockForWOPI, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.GetWOPIUserSessionResponse GetWOPIUserSession(global::CyviRel.GetWOPIUserSessionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetWOPIUserSession(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.GetWOPIUserSessionResponse GetWOPIUserSession(global::CyviRel.GetWOPIUserSessionRequest request, grpc::CallOptions options)
      {
        // Blocking session lookup. The deadline, headers and cancellation come only from the
        // options passed in.
        return CallInvoker.BlockingUnaryCall(__Method_GetWOPIUserSession, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetWOPIUserSessionResponse> GetWOPIUserSessionAsync(global::CyviRel.GetWOPIUserSessionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetWOPIUserSessionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetWOPIUserSessionResponse> GetWOPIUserSessionAsync(global::CyviRel.GetWOPIUserSessionRequest request, grpc::CallOptions options)
      {
        // Async session lookup. The call begins immediately and completes when the server
        // responds.
        return CallInvoker.AsyncUnaryCall(__Method_GetWOPIUserSession, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.GetContainerInfoResponse GetContainerInfo(global::CyviRel.GetContainerInfoRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetContainerInfo(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.GetContainerInfoResponse GetContainerInfo(global::CyviRel.GetContainerInfoRequest request, grpc::CallOptions options)
      {
        // Blocking container info request, with the same null host as every other call, so it goes
        // to the channel's target.
        return CallInvoker.BlockingUnaryCall(__Method_GetContainerInfo, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetContainerInfoResponse> GetContainerInfoAsync(global::CyviRel.GetContainerInfoRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetContainerInfoAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetContainerInfoResponse> GetContainerInfoAsync(global::CyviRel.GetContainerInfoRequest request, grpc::CallOptions options)
      {
        // Async container info request. Disposing the returned call before it completes cancels
        // it.
        return CallInvoker.AsyncUnaryCall(__Method_GetContainerInfo, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.GetContainerContentResponse GetContainerContent(global::CyviRel.GetContainerContentRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetContainerContent(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::CyviRel.GetContainerContentResponse GetContainerContent(global::CyviRel.GetContainerContentRequest request, grpc::CallOptions options)
      {
        // Blocking container content request, the last of the eleven calls this client exposes.
        return CallInvoker.BlockingUnaryCall(__Method_GetContainerContent, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetContainerContentResponse> GetContainerContentAsync(global::CyviRel.GetContainerContentRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetContainerContentAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CyviRel.GetContainerContentResponse> GetContainerContentAsync(global::CyviRel.GetContainerContentRequest request, grpc::CallOptions options)
      {
        // Async container content request. Like the others, it shares the Method field that the
        // server registers under the same name.
        return CallInvoker.AsyncUnaryCall(__Method_GetContainerContent, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected override IRPCWOPIOperationsPublicClient NewInstance(ClientBaseConfiguration configuration)
      {
        // ClientBase<T> calls this override when it builds a copy of the client with a changed
        // configuration. A class derived from this client must override it again, or the copy
        // would have this base type.
        return new IRPCWOPIOperationsPublicClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(IRPCWOPIOperationsPublicBase serviceImpl)
    {
      // Registers the eleven handlers of serviceImpl under their Method objects and builds the
      // definition a server hosts. Each handler is a delegate bound to this one instance, so every
      // call of the service shares it and any state it holds. Calls still using the base stubs are
      // registered too, and they answer Unimplemented.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_WOPIFileCheckIn, serviceImpl.WOPIFileCheckIn)
          .AddMethod(__Method_WOPIUploadFile, serviceImpl.WOPIUploadFile)
          .AddMethod(__Method_WOPIUploadFileCommit, serviceImpl.WOPIUploadFileCommit)
          .AddMethod(__Method_WOPIDownloadFile_Begin, serviceImpl.WOPIDownloadFile_Begin)
          .AddMethod(__Method_WOPIDownloadFile_ReadBlock, serviceImpl.WOPIDownloadFile_ReadBlock)
          .AddMethod(__Method_GetLockForWOPI, serviceImpl.GetLockForWOPI)
          .AddMethod(__Method_SetLockForWOPI, serviceImpl.SetLockForWOPI)
          .AddMethod(__Method_RemoveLockForWOPI, serviceImpl.RemoveLockForWOPI)
          .AddMethod(__Method_GetWOPIUserSession, serviceImpl.GetWOPIUserSession)
          .AddMethod(__Method_GetContainerInfo, serviceImpl.GetContainerInfo)
          .AddMethod(__Method_GetContainerContent, serviceImpl.GetContainerContent).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, IRPCWOPIOperationsPublicBase serviceImpl)
    {
      // Binder overload. When serviceImpl is null, each Method is registered with a null handler,
      // which lets a binder learn the call names, types and marshallers without an instance. When
      // it is not null, each handler is wrapped in a UnaryServerMethod delegate, as in the
      // overload above.
      serviceBinder.AddMethod(__Method_WOPIFileCheckIn, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.WOPIFileCheckInRequest, global::CyviRel.WOPIFileCheckInResponse>(serviceImpl.WOPIFileCheckIn));
      serviceBinder.AddMethod(__Method_WOPIUploadFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.WOPIUploadFileRequest, global::CyviRel.WOPIUploadFileResponse>(serviceImpl.WOPIUploadFile));
      serviceBinder.AddMethod(__Method_WOPIUploadFileCommit, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.WOPIUploadFileCommitRequest, global::CyviRel.WOPIUploadFileCommitResponse>(serviceImpl.WOPIUploadFileCommit));
      serviceBinder.AddMethod(__Method_WOPIDownloadFile_Begin, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.WOPIDownloadFile_BeginRequest, global::CyviRel.WOPIDownloadFile_BeginResponse>(serviceImpl.WOPIDownloadFile_Begin));
      // The explicit UnaryServerMethod construction ties each handler's request and response types
      // to its Method field at compile time.
      serviceBinder.AddMethod(__Method_WOPIDownloadFile_ReadBlock, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.WOPIDownloadFile_ReadBlockRequest, global::CyviRel.WOPIDownloadFile_ReadBlockResponse>(serviceImpl.WOPIDownloadFile_ReadBlock));
      serviceBinder.AddMethod(__Method_GetLockForWOPI, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetLockForWOPIRequest, global::CyviRel.GetLockForWOPIResponse>(serviceImpl.GetLockForWOPI));
      serviceBinder.AddMethod(__Method_SetLockForWOPI, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.SetLockForWOPIRequest, global::CyviRel.SetLockForWOPIResponse>(serviceImpl.SetLockForWOPI));
      serviceBinder.AddMethod(__Method_RemoveLockForWOPI, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.RemoveLockForWOPIRequest, global::CyviRel.RemoveLockForWOPIResponse>(serviceImpl.RemoveLockForWOPI));
      serviceBinder.AddMethod(__Method_GetWOPIUserSession, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetWOPIUserSessionRequest, global::CyviRel.GetWOPIUserSessionResponse>(serviceImpl.GetWOPIUserSession));
      serviceBinder.AddMethod(__Method_GetContainerInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetContainerInfoRequest, global::CyviRel.GetContainerInfoResponse>(serviceImpl.GetContainerInfo));
      // These eleven AddMethod calls mirror the builder chain above, in the same order. Adding a
      // call means updating both BindService overloads, the base class, the client and the Method
      // and marshaller fields.
      serviceBinder.AddMethod(__Method_GetContainerContent, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetContainerContentRequest, global::CyviRel.GetContainerContentResponse>(serviceImpl.GetContainerContent));
    }
  }
}
#endregion
