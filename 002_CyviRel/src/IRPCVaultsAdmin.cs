/*
 * Defines the unary gRPC contract for vault administration under the service name
 * CyviRel.IRPCVaultsAdmin, used by both client and server. CreateMarshaller builds protobuf
 * marshallers that turn each request and response type to and from bytes. Each operation's Method
 * descriptor joins the service name, the operation name and that operation's two marshallers. The
 * client wraps every operation in blocking and asynchronous calls that pass this descriptor to its
 * call invoker, while the abstract server base answers every operation with an Unimplemented
 * status until a subclass overrides it. BindService links the same descriptors to a server
 * implementation's handlers, and because the descriptors are static fields, they must be
 * initialized in declaration order.
 */
using System;
using System.Threading.Tasks;

namespace CyviRel
{
    /// <summary>
    /// gRPC service definition for the vault administration operations.
    /// </summary>
    public static class IRPCVaultsAdmin
    {
        #region Helpers

        /// <summary>
        /// Writes a protobuf message into a gRPC serialization context, either directly into the
        /// context's buffer or through a byte array. Every marshaller built by CreateMarshaller
        /// uses it as its serializer. It takes the non-generic IMessage, so this one method serves
        /// all 46 marshalled request and response types. Each of its two paths completes the
        /// context exactly once.
        /// </summary>
        private static void __Helper_SerializeMessage(
            Google.Protobuf.IMessage message,
            Grpc.Core.SerializationContext context
        )
        {
            // Messages that implement IBufferMessage can write straight into a buffer supplied by
            // the context, skipping an intermediate array. This type test runs on every call,
            // unlike the deserializer's check, which is cached per type.
            if (message is Google.Protobuf.IBufferMessage)
            {
                // CalculateSize gives the exact encoded length, and it is set before
                // GetBufferWriter is called so the context knows the whole payload size before any
                // bytes arrive. A message whose fields encode to 300 bytes reports 300 here.
                context.SetPayloadLength(message.CalculateSize());
                // Encodes the message into the writer obtained from the context, so the bytes go
                // into the context's own buffer rather than a separate array.
                Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
                // The parameterless Complete marks the bytes already written through the buffer
                // writer as the finished payload; it takes no data of its own.
                context.Complete();
                // Returning here keeps the byte-array fallback below from completing the same
                // context a second time.
                return;
            }
            // Fallback for messages without IBufferMessage: the whole message is encoded into a
            // new byte array, which is handed over as the complete payload in a single call.
            context.Complete(Google.Protobuf.MessageExtensions.ToByteArray(message));
        }

        /// <summary>
        /// Parses a received payload into a new message of type T with that type's parser. The
        /// choice between the two payload forms comes from a flag computed once per T, not from a
        /// type test on every message.
        /// </summary>
        private static T __Helper_DeserializeMessage<T>(
            Grpc.Core.DeserializationContext context,
            Google.Protobuf.MessageParser<T> parser
        )
            where T : Google.Protobuf.IMessage<T>
        {
            // IsBufferMessage is a static field of a per-type cache, so the reflection check
            // behind it runs only once for each T, the first time that type is read.
            if (__Helper_MessageCache<T>.IsBufferMessage)
            {
                // Buffer-aware parsers read from the ReadOnlySequence view of the received bytes,
                // which may span several segments, without first joining them into one array.
                return parser.ParseFrom(context.PayloadAsReadOnlySequence());
            }
            // Other parsers need one contiguous array, so the full payload is copied into a newly
            // allocated buffer before parsing; a 2,000-byte payload costs one 2,000-byte
            // allocation here.
            return parser.ParseFrom(context.PayloadAsNewBuffer());
        }

        /// <summary>
        /// Caches one answer per message type: because the class is static and generic, each closed
        /// type, such as the one for CopyVaultRequest, has its own copy of the field, and the
        /// runtime initializes that copy once.
        /// </summary>
        private static class __Helper_MessageCache<T>
        {
            /// <summary>
            /// True when T implements IBufferMessage. IsAssignableFrom on the interface's type info
            /// asks whether a T value can be assigned to that interface, and that answer selects
            /// the sequence-based parse path.
            /// </summary>
            public static readonly bool IsBufferMessage = System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
        }

        /// <summary>
        /// Builds the marshaller for one message type from that type's parser. Serialization goes
        /// through the shared helper, and deserialization is a lambda that captures the parser, so
        /// each marshaller parses only into its own type. T must be a reference type implementing
        /// IMessage&lt;T&gt;, matching the MessageParser&lt;T&gt; passed in.
        /// </summary>
        private static Grpc.Core.Marshaller<T> CreateMarshaller<T>(Google.Protobuf.MessageParser<T> parser)
            where T : class, Google.Protobuf.IMessage<T>
            => Grpc.Core.Marshallers.Create<T>(
                __Helper_SerializeMessage,
                context => __Helper_DeserializeMessage<T>(context, parser)
            );
        #endregion

        #region Marshallers and methods

        /// <summary>
        /// Fully qualified service name that every Method descriptor below puts into its call path,
        /// so changing it renames all 23 paths at once. It is declared before the descriptors
        /// because static fields initialize in textual order, and a descriptor created earlier
        /// would capture null.
        /// </summary>
        private static readonly string __ServiceName = "CyviRel.IRPCVaultsAdmin";

        /// <summary>
        /// Marshallers are declared before the Method descriptors that read them, because a static
        /// field declared later would still be null when a descriptor is built. This one encodes
        /// and parses DestroyVaultRequest.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<DestroyVaultRequest> __Marshaller_CyviRel_DestroyVaultRequest = CreateMarshaller(DestroyVaultRequest.Parser);
        /// <summary>
        /// Carries DestroyVaultResponse, pairing with the request marshaller above. The server side
        /// encodes the reply with it, and the client side parses the reply back through
        /// DestroyVaultResponse.Parser.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<DestroyVaultResponse> __Marshaller_CyviRel_DestroyVaultResponse = CreateMarshaller(DestroyVaultResponse.Parser);
        /// <summary>
        /// Request side of __Method_DetachVault, built once from DetachVaultRequest.Parser and
        /// shared by every client and server in the process.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<DetachVaultRequest> __Marshaller_CyviRel_DetachVaultRequest = CreateMarshaller(DetachVaultRequest.Parser);
        /// <summary>
        /// Response side of __Method_DetachVault. Each marshaller is bound to exactly one message
        /// type, so a request type and a response type never share one.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<DetachVaultResponse> __Marshaller_CyviRel_DetachVaultResponse = CreateMarshaller(DetachVaultResponse.Parser);
        /// <summary>
        /// Encodes and parses UpgradeVaultRequest for __Method_UpgradeVault.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<UpgradeVaultRequest> __Marshaller_CyviRel_UpgradeVaultRequest = CreateMarshaller(UpgradeVaultRequest.Parser);
        /// <summary>
        /// Decodes UpgradeVaultResponse replies for the client and encodes them on the server,
        /// using UpgradeVaultResponse.Parser for reading.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<UpgradeVaultResponse> __Marshaller_CyviRel_UpgradeVaultResponse = CreateMarshaller(UpgradeVaultResponse.Parser);
        /// <summary>
        /// Request marshaller for TakeVaultOffline. Its parser is captured in the lambda inside
        /// CreateMarshaller, so reading never has to look up the type again.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<TakeVaultOfflineRequest> __Marshaller_CyviRel_TakeVaultOfflineRequest = CreateMarshaller(TakeVaultOfflineRequest.Parser);
        /// <summary>
        /// Response marshaller for TakeVaultOffline, created when the class is first used, together
        /// with the other 45 marshallers.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<TakeVaultOfflineResponse> __Marshaller_CyviRel_TakeVaultOfflineResponse = CreateMarshaller(TakeVaultOfflineResponse.Parser);
        /// <summary>
        /// Request marshaller for BringVaultOnline, read by __Method_BringVaultOnline as its
        /// request side.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<BringVaultOnlineRequest> __Marshaller_CyviRel_BringVaultOnlineRequest = CreateMarshaller(BringVaultOnlineRequest.Parser);
        /// <summary>
        /// Response marshaller for BringVaultOnline. Whether it reads through a sequence or a new
        /// buffer depends on whether BringVaultOnlineResponse implements IBufferMessage.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<BringVaultOnlineResponse> __Marshaller_CyviRel_BringVaultOnlineResponse = CreateMarshaller(BringVaultOnlineResponse.Parser);
        /// <summary>
        /// Request marshaller for GetDefaultDataFolderPrefix, built from
        /// GetDefaultDataFolderPrefixRequest.Parser.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<GetDefaultDataFolderPrefixRequest> __Marshaller_CyviRel_GetDefaultDataFolderPrefixRequest = CreateMarshaller(GetDefaultDataFolderPrefixRequest.Parser);
        /// <summary>
        /// Response marshaller for GetDefaultDataFolderPrefix, used on the client to parse the
        /// reply bytes into GetDefaultDataFolderPrefixResponse.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<GetDefaultDataFolderPrefixResponse> __Marshaller_CyviRel_GetDefaultDataFolderPrefixResponse = CreateMarshaller(GetDefaultDataFolderPrefixResponse.Parser);
        /// <summary>
        /// Request marshaller for CheckForOpenSessions; the server turns incoming bytes into
        /// CheckForOpenSessionsRequest with it before the handler runs.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<CheckForOpenSessionsRequest> __Marshaller_CyviRel_CheckForOpenSessionsRequest = CreateMarshaller(CheckForOpenSessionsRequest.Parser);
        /// <summary>
        /// Response marshaller for CheckForOpenSessions, paired with the request marshaller above
        /// in __Method_CheckForOpenSessions.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<CheckForOpenSessionsResponse> __Marshaller_CyviRel_CheckForOpenSessionsResponse = CreateMarshaller(CheckForOpenSessionsResponse.Parser);
        /// <summary>
        /// Request marshaller for GetFullTextSearchInfo, shared by the blocking and asynchronous
        /// client calls alike.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<GetFullTextSearchInfoRequest> __Marshaller_CyviRel_GetFullTextSearchInfoRequest = CreateMarshaller(GetFullTextSearchInfoRequest.Parser);
        /// <summary>
        /// Response marshaller for GetFullTextSearchInfo, built from
        /// GetFullTextSearchInfoResponse.Parser.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<GetFullTextSearchInfoResponse> __Marshaller_CyviRel_GetFullTextSearchInfoResponse = CreateMarshaller(GetFullTextSearchInfoResponse.Parser);
        /// <summary>
        /// Request marshaller for EncryptFileData. The request's whole encoded size is computed
        /// before writing, whatever its payload holds.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<EncryptFileDataRequest> __Marshaller_CyviRel_EncryptFileDataRequest = CreateMarshaller(EncryptFileDataRequest.Parser);
        /// <summary>
        /// Response marshaller for EncryptFileData. On the byte-array read path, the full reply is
        /// copied into one new buffer before parsing.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<EncryptFileDataResponse> __Marshaller_CyviRel_EncryptFileDataResponse = CreateMarshaller(EncryptFileDataResponse.Parser);
        /// <summary>
        /// Request marshaller for BackUpVault, used by __Method_BackUpVault.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<BackUpVaultRequest> __Marshaller_CyviRel_BackUpVaultRequest = CreateMarshaller(BackUpVaultRequest.Parser);
        /// <summary>
        /// Response marshaller for BackUpVault, turning BackUpVaultResponse to and from its encoded
        /// bytes.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<BackUpVaultResponse> __Marshaller_CyviRel_BackUpVaultResponse = CreateMarshaller(BackUpVaultResponse.Parser);
        /// <summary>
        /// Request marshaller for GetBackupFileContents, built from
        /// GetBackupFileContentsRequest.Parser.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<GetBackupFileContentsRequest> __Marshaller_CyviRel_GetBackupFileContentsRequest = CreateMarshaller(GetBackupFileContentsRequest.Parser);
        /// <summary>
        /// Response marshaller for GetBackupFileContents. For this reply, as for any other, the
        /// buffer-writer path avoids an extra array when the type supports it.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<GetBackupFileContentsResponse> __Marshaller_CyviRel_GetBackupFileContentsResponse = CreateMarshaller(GetBackupFileContentsResponse.Parser);
        /// <summary>
        /// Request marshaller for TestConnectionToSQLDatabase, read by its Method descriptor as the
        /// request side.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<TestConnectionToSQLDatabaseRequest> __Marshaller_CyviRel_TestConnectionToSQLDatabaseRequest = CreateMarshaller(TestConnectionToSQLDatabaseRequest.Parser);
        /// <summary>
        /// Response marshaller for TestConnectionToSQLDatabase, built from
        /// TestConnectionToSQLDatabaseResponse.Parser.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<TestConnectionToSQLDatabaseResponse> __Marshaller_CyviRel_TestConnectionToSQLDatabaseResponse = CreateMarshaller(TestConnectionToSQLDatabaseResponse.Parser);
        /// <summary>
        /// Request marshaller for OptimizeVaultMetaDataDatabase, created once and reused for every
        /// call of that operation.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<OptimizeVaultMetaDataDatabaseRequest> __Marshaller_CyviRel_OptimizeVaultMetaDataDatabaseRequest = CreateMarshaller(OptimizeVaultMetaDataDatabaseRequest.Parser);
        /// <summary>
        /// Response marshaller for OptimizeVaultMetaDataDatabase, paired with the request
        /// marshaller above.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<OptimizeVaultMetaDataDatabaseResponse> __Marshaller_CyviRel_OptimizeVaultMetaDataDatabaseResponse = CreateMarshaller(OptimizeVaultMetaDataDatabaseResponse.Parser);
        /// <summary>
        /// Request marshaller for AttachVaultToOneDbTest, built from
        /// AttachVaultToOneDbTestRequest.Parser.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<AttachVaultToOneDbTestRequest> __Marshaller_CyviRel_AttachVaultToOneDbTestRequest = CreateMarshaller(AttachVaultToOneDbTestRequest.Parser);
        /// <summary>
        /// Response marshaller for AttachVaultToOneDbTest, which the client uses to parse that
        /// operation's reply.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<AttachVaultToOneDbTestResponse> __Marshaller_CyviRel_AttachVaultToOneDbTestResponse = CreateMarshaller(AttachVaultToOneDbTestResponse.Parser);
        /// <summary>
        /// Request marshaller for CreateNewVault, read by __Method_CreateNewVault.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<CreateNewVaultRequest> __Marshaller_CyviRel_CreateNewVaultRequest = CreateMarshaller(CreateNewVaultRequest.Parser);
        /// <summary>
        /// Response marshaller for CreateNewVault, encoding and parsing CreateNewVaultResponse.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<CreateNewVaultResponse> __Marshaller_CyviRel_CreateNewVaultResponse = CreateMarshaller(CreateNewVaultResponse.Parser);
        /// <summary>
        /// Request marshaller for UpdateVault; the server decodes incoming UpdateVaultRequest bytes
        /// with it.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<UpdateVaultRequest> __Marshaller_CyviRel_UpdateVaultRequest = CreateMarshaller(UpdateVaultRequest.Parser);
        /// <summary>
        /// Response marshaller for UpdateVault, built from UpdateVaultResponse.Parser.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<UpdateVaultResponse> __Marshaller_CyviRel_UpdateVaultResponse = CreateMarshaller(UpdateVaultResponse.Parser);
        /// <summary>
        /// Request marshaller for CreateNewGroundLinkProxy, read by its descriptor as the request
        /// side.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<CreateNewGroundLinkProxyRequest> __Marshaller_CyviRel_CreateNewGroundLinkProxyRequest = CreateMarshaller(CreateNewGroundLinkProxyRequest.Parser);
        /// <summary>
        /// Response marshaller for CreateNewGroundLinkProxy, paired with the request marshaller
        /// above.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<CreateNewGroundLinkProxyResponse> __Marshaller_CyviRel_CreateNewGroundLinkProxyResponse = CreateMarshaller(CreateNewGroundLinkProxyResponse.Parser);
        /// <summary>
        /// Request marshaller for AttachExistingVault, built from
        /// AttachExistingVaultRequest.Parser.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<AttachExistingVaultRequest> __Marshaller_CyviRel_AttachExistingVaultRequest = CreateMarshaller(AttachExistingVaultRequest.Parser);
        /// <summary>
        /// Response marshaller for AttachExistingVault, which the client uses to read replies.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<AttachExistingVaultResponse> __Marshaller_CyviRel_AttachExistingVaultResponse = CreateMarshaller(AttachExistingVaultResponse.Parser);
        /// <summary>
        /// Request marshaller for CreateNewReplicaVault, created once when the class is first used.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<CreateNewReplicaVaultRequest> __Marshaller_CyviRel_CreateNewReplicaVaultRequest = CreateMarshaller(CreateNewReplicaVaultRequest.Parser);
        /// <summary>
        /// Response marshaller for CreateNewReplicaVault, turning CreateNewReplicaVaultResponse to
        /// and from bytes.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<CreateNewReplicaVaultResponse> __Marshaller_CyviRel_CreateNewReplicaVaultResponse = CreateMarshaller(CreateNewReplicaVaultResponse.Parser);
        /// <summary>
        /// Request marshaller for UpdateReplicaVault, read by __Method_UpdateReplicaVault.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<UpdateReplicaVaultRequest> __Marshaller_CyviRel_UpdateReplicaVaultRequest = CreateMarshaller(UpdateReplicaVaultRequest.Parser);
        /// <summary>
        /// Response marshaller for UpdateReplicaVault, built from
        /// UpdateReplicaVaultResponse.Parser.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<UpdateReplicaVaultResponse> __Marshaller_CyviRel_UpdateReplicaVaultResponse = CreateMarshaller(UpdateReplicaVaultResponse.Parser);
        /// <summary>
        /// Request marshaller for UpdateGroundLinkProxy; the server decodes incoming calls of that
        /// operation with it.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<UpdateGroundLinkProxyRequest> __Marshaller_CyviRel_UpdateGroundLinkProxyRequest = CreateMarshaller(UpdateGroundLinkProxyRequest.Parser);
        /// <summary>
        /// Response marshaller for UpdateGroundLinkProxy, paired with the request marshaller above.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<UpdateGroundLinkProxyResponse> __Marshaller_CyviRel_UpdateGroundLinkProxyResponse = CreateMarshaller(UpdateGroundLinkProxyResponse.Parser);
        /// <summary>
        /// Request marshaller for RestoreVault, built from RestoreVaultRequest.Parser.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<RestoreVaultRequest> __Marshaller_CyviRel_RestoreVaultRequest = CreateMarshaller(RestoreVaultRequest.Parser);
        /// <summary>
        /// Response marshaller for RestoreVault, which the client uses to parse the reply.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<RestoreVaultResponse> __Marshaller_CyviRel_RestoreVaultResponse = CreateMarshaller(RestoreVaultResponse.Parser);
        /// <summary>
        /// Request marshaller for CopyVault, the last operation of the service.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<CopyVaultRequest> __Marshaller_CyviRel_CopyVaultRequest = CreateMarshaller(CopyVaultRequest.Parser);
        /// <summary>
        /// Response marshaller for CopyVault. It is the last marshaller, so every Method descriptor
        /// below it can read its marshallers already initialized.
        /// </summary>
        private static readonly Grpc.Core.Marshaller<CopyVaultResponse> __Marshaller_CyviRel_CopyVaultResponse = CreateMarshaller(CopyVaultResponse.Parser);

        /// <summary>
        /// The full call path is "/" + __ServiceName + "/" + this name, here
        /// "/CyviRel.IRPCVaultsAdmin/DestroyVault". Client and server match calls only by this
        /// path, so both sides must use identical strings.
        /// </summary>
        private static readonly Grpc.Core.Method<DestroyVaultRequest, DestroyVaultResponse> __Method_DestroyVault = new Grpc.Core.Method<DestroyVaultRequest, DestroyVaultResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "DestroyVault", __Marshaller_CyviRel_DestroyVaultRequest, __Marshaller_CyviRel_DestroyVaultResponse);
        /// <summary>
        /// Unary descriptor at path /CyviRel.IRPCVaultsAdmin/DetachVault. The client wrappers and
        /// both BindService overloads pass this same instance.
        /// </summary>
        private static readonly Grpc.Core.Method<DetachVaultRequest, DetachVaultResponse> __Method_DetachVault = new Grpc.Core.Method<DetachVaultRequest, DetachVaultResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "DetachVault", __Marshaller_CyviRel_DetachVaultRequest, __Marshaller_CyviRel_DetachVaultResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/UpgradeVault. Unary means exactly one request and one
        /// response per call, which is the only shape the client wrappers and server handlers
        /// accept.
        /// </summary>
        private static readonly Grpc.Core.Method<UpgradeVaultRequest, UpgradeVaultResponse> __Method_UpgradeVault = new Grpc.Core.Method<UpgradeVaultRequest, UpgradeVaultResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "UpgradeVault", __Marshaller_CyviRel_UpgradeVaultRequest, __Marshaller_CyviRel_UpgradeVaultResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/TakeVaultOffline, with the TakeVaultOffline marshallers on
        /// its request and response sides.
        /// </summary>
        private static readonly Grpc.Core.Method<TakeVaultOfflineRequest, TakeVaultOfflineResponse> __Method_TakeVaultOffline = new Grpc.Core.Method<TakeVaultOfflineRequest, TakeVaultOfflineResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "TakeVaultOffline", __Marshaller_CyviRel_TakeVaultOfflineRequest, __Marshaller_CyviRel_TakeVaultOfflineResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/BringVaultOnline. The operation name string, not the field
        /// name, decides the path.
        /// </summary>
        private static readonly Grpc.Core.Method<BringVaultOnlineRequest, BringVaultOnlineResponse> __Method_BringVaultOnline = new Grpc.Core.Method<BringVaultOnlineRequest, BringVaultOnlineResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "BringVaultOnline", __Marshaller_CyviRel_BringVaultOnlineRequest, __Marshaller_CyviRel_BringVaultOnlineResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/GetDefaultDataFolderPrefix, one unary request and one
        /// reply.
        /// </summary>
        private static readonly Grpc.Core.Method<GetDefaultDataFolderPrefixRequest, GetDefaultDataFolderPrefixResponse> __Method_GetDefaultDataFolderPrefix = new Grpc.Core.Method<GetDefaultDataFolderPrefixRequest, GetDefaultDataFolderPrefixResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "GetDefaultDataFolderPrefix", __Marshaller_CyviRel_GetDefaultDataFolderPrefixRequest, __Marshaller_CyviRel_GetDefaultDataFolderPrefixResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/CheckForOpenSessions, which both sides look up by this
        /// exact spelling.
        /// </summary>
        private static readonly Grpc.Core.Method<CheckForOpenSessionsRequest, CheckForOpenSessionsResponse> __Method_CheckForOpenSessions = new Grpc.Core.Method<CheckForOpenSessionsRequest, CheckForOpenSessionsResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "CheckForOpenSessions", __Marshaller_CyviRel_CheckForOpenSessionsRequest, __Marshaller_CyviRel_CheckForOpenSessionsResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/GetFullTextSearchInfo, using the marshallers declared for
        /// that operation.
        /// </summary>
        private static readonly Grpc.Core.Method<GetFullTextSearchInfoRequest, GetFullTextSearchInfoResponse> __Method_GetFullTextSearchInfo = new Grpc.Core.Method<GetFullTextSearchInfoRequest, GetFullTextSearchInfoResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "GetFullTextSearchInfo", __Marshaller_CyviRel_GetFullTextSearchInfoRequest, __Marshaller_CyviRel_GetFullTextSearchInfoResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/EncryptFileData. Swapping its marshaller arguments would
        /// mix up the request and response types at compile time, since the generic arguments must
        /// match.
        /// </summary>
        private static readonly Grpc.Core.Method<EncryptFileDataRequest, EncryptFileDataResponse> __Method_EncryptFileData = new Grpc.Core.Method<EncryptFileDataRequest, EncryptFileDataResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "EncryptFileData", __Marshaller_CyviRel_EncryptFileDataRequest, __Marshaller_CyviRel_EncryptFileDataResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/BackUpVault, a unary call.
        /// </summary>
        private static readonly Grpc.Core.Method<BackUpVaultRequest, BackUpVaultResponse> __Method_BackUpVault = new Grpc.Core.Method<BackUpVaultRequest, BackUpVaultResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "BackUpVault", __Marshaller_CyviRel_BackUpVaultRequest, __Marshaller_CyviRel_BackUpVaultResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/GetBackupFileContents, whose whole reply arrives in one
        /// response message.
        /// </summary>
        private static readonly Grpc.Core.Method<GetBackupFileContentsRequest, GetBackupFileContentsResponse> __Method_GetBackupFileContents = new Grpc.Core.Method<GetBackupFileContentsRequest, GetBackupFileContentsResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "GetBackupFileContents", __Marshaller_CyviRel_GetBackupFileContentsRequest, __Marshaller_CyviRel_GetBackupFileContentsResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/TestConnectionToSQLDatabase, with that operation's
        /// marshallers.
        /// </summary>
        private static readonly Grpc.Core.Method<TestConnectionToSQLDatabaseRequest, TestConnectionToSQLDatabaseResponse> __Method_TestConnectionToSQLDatabase = new Grpc.Core.Method<TestConnectionToSQLDatabaseRequest, TestConnectionToSQLDatabaseResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "TestConnectionToSQLDatabase", __Marshaller_CyviRel_TestConnectionToSQLDatabaseRequest, __Marshaller_CyviRel_TestConnectionToSQLDatabaseResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/OptimizeVaultMetaDataDatabase, a unary call.
        /// </summary>
        private static readonly Grpc.Core.Method<OptimizeVaultMetaDataDatabaseRequest, OptimizeVaultMetaDataDatabaseResponse> __Method_OptimizeVaultMetaDataDatabase = new Grpc.Core.Method<OptimizeVaultMetaDataDatabaseRequest, OptimizeVaultMetaDataDatabaseResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "OptimizeVaultMetaDataDatabase", __Marshaller_CyviRel_OptimizeVaultMetaDataDatabaseRequest, __Marshaller_CyviRel_OptimizeVaultMetaDataDatabaseResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/AttachVaultToOneDbTest. The case of the name matters,
        /// since the paths must match exactly.
        /// </summary>
        private static readonly Grpc.Core.Method<AttachVaultToOneDbTestRequest, AttachVaultToOneDbTestResponse> __Method_AttachVaultToOneDbTest = new Grpc.Core.Method<AttachVaultToOneDbTestRequest, AttachVaultToOneDbTestResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "AttachVaultToOneDbTest", __Marshaller_CyviRel_AttachVaultToOneDbTestRequest, __Marshaller_CyviRel_AttachVaultToOneDbTestResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/CreateNewVault, with the CreateNewVault marshallers.
        /// </summary>
        private static readonly Grpc.Core.Method<CreateNewVaultRequest, CreateNewVaultResponse> __Method_CreateNewVault = new Grpc.Core.Method<CreateNewVaultRequest, CreateNewVaultResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "CreateNewVault", __Marshaller_CyviRel_CreateNewVaultRequest, __Marshaller_CyviRel_CreateNewVaultResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/UpdateVault, one request and one response.
        /// </summary>
        private static readonly Grpc.Core.Method<UpdateVaultRequest, UpdateVaultResponse> __Method_UpdateVault = new Grpc.Core.Method<UpdateVaultRequest, UpdateVaultResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "UpdateVault", __Marshaller_CyviRel_UpdateVaultRequest, __Marshaller_CyviRel_UpdateVaultResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/CreateNewGroundLinkProxy, using that operation's
        /// marshallers.
        /// </summary>
        private static readonly Grpc.Core.Method<CreateNewGroundLinkProxyRequest, CreateNewGroundLinkProxyResponse> __Method_CreateNewGroundLinkProxy = new Grpc.Core.Method<CreateNewGroundLinkProxyRequest, CreateNewGroundLinkProxyResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "CreateNewGroundLinkProxy", __Marshaller_CyviRel_CreateNewGroundLinkProxyRequest, __Marshaller_CyviRel_CreateNewGroundLinkProxyResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/AttachExistingVault, a unary call.
        /// </summary>
        private static readonly Grpc.Core.Method<AttachExistingVaultRequest, AttachExistingVaultResponse> __Method_AttachExistingVault = new Grpc.Core.Method<AttachExistingVaultRequest, AttachExistingVaultResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "AttachExistingVault", __Marshaller_CyviRel_AttachExistingVaultRequest, __Marshaller_CyviRel_AttachExistingVaultResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/CreateNewReplicaVault, with the replica-creation
        /// marshallers.
        /// </summary>
        private static readonly Grpc.Core.Method<CreateNewReplicaVaultRequest, CreateNewReplicaVaultResponse> __Method_CreateNewReplicaVault = new Grpc.Core.Method<CreateNewReplicaVaultRequest, CreateNewReplicaVaultResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "CreateNewReplicaVault", __Marshaller_CyviRel_CreateNewReplicaVaultRequest, __Marshaller_CyviRel_CreateNewReplicaVaultResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/UpdateReplicaVault, a unary call.
        /// </summary>
        private static readonly Grpc.Core.Method<UpdateReplicaVaultRequest, UpdateReplicaVaultResponse> __Method_UpdateReplicaVault = new Grpc.Core.Method<UpdateReplicaVaultRequest, UpdateReplicaVaultResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "UpdateReplicaVault", __Marshaller_CyviRel_UpdateReplicaVaultRequest, __Marshaller_CyviRel_UpdateReplicaVaultResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/UpdateGroundLinkProxy, with the UpdateGroundLinkProxy
        /// marshallers.
        /// </summary>
        private static readonly Grpc.Core.Method<UpdateGroundLinkProxyRequest, UpdateGroundLinkProxyResponse> __Method_UpdateGroundLinkProxy = new Grpc.Core.Method<UpdateGroundLinkProxyRequest, UpdateGroundLinkProxyResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "UpdateGroundLinkProxy", __Marshaller_CyviRel_UpdateGroundLinkProxyRequest, __Marshaller_CyviRel_UpdateGroundLinkProxyResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/RestoreVault, one request and one reply.
        /// </summary>
        private static readonly Grpc.Core.Method<RestoreVaultRequest, RestoreVaultResponse> __Method_RestoreVault = new Grpc.Core.Method<RestoreVaultRequest, RestoreVaultResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "RestoreVault", __Marshaller_CyviRel_RestoreVaultRequest, __Marshaller_CyviRel_RestoreVaultResponse);
        /// <summary>
        /// Path /CyviRel.IRPCVaultsAdmin/CopyVault, the 23rd and last descriptor. Both BindService
        /// overloads register it last.
        /// </summary>
        private static readonly Grpc.Core.Method<CopyVaultRequest, CopyVaultResponse> __Method_CopyVault = new Grpc.Core.Method<CopyVaultRequest, CopyVaultResponse>(Grpc.Core.MethodType.Unary, __ServiceName, "CopyVault", __Marshaller_CyviRel_CopyVaultRequest, __Marshaller_CyviRel_CopyVaultResponse);
        #endregion

        /// <summary>
        /// The service descriptor.
        /// </summary>
        public static Google.Protobuf.Reflection.ServiceDescriptor Descriptor
            => CyvirelInterfacesServicesGenerated5Reflection.Descriptor.Services[2];

        #region Server base

        /// <summary>
        /// Base class for the server side implementation of the service.
        /// </summary>
        [Grpc.Core.BindServiceMethod(typeof(IRPCVaultsAdmin), "BindService")]
        public abstract class IRPCVaultsAdminBase
        {
            #region DestroyVault

            /// <summary>
            /// Basic <c>DestroyVault</c> implementation to easily get the destroy operation going via remote access.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the vault destruction result.</returns>
            public virtual System.Threading.Tasks.Task<DestroyVaultResponse> DestroyVault(
                DestroyVaultRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion DestroyVault

            #region DetachVault

            /// <summary>
            /// Basic <c>DetachVault</c> implementation to easily get the detach operation going via remote access.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the vault detach result.</returns>
            public virtual System.Threading.Tasks.Task<DetachVaultResponse> DetachVault(
                DetachVaultRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion DetachVault

            #region UpgradeVault

            /// <summary>
            /// Basic <c>UpgradeVault</c> implementation to easily get the detach and attach combination going via remote access.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the vault detach and attach operation's result.</returns>
            public virtual System.Threading.Tasks.Task<UpgradeVaultResponse> UpgradeVault(
                UpgradeVaultRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion UpgradeVault

            #region TakeVaultOffline

            /// <summary>
            /// Basic <c>TakeVaultOffline</c> implementation to easily get the take offline operation going via remote access.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the vault taken offline trigger's result.</returns>
            public virtual System.Threading.Tasks.Task<TakeVaultOfflineResponse> TakeVaultOffline(
                TakeVaultOfflineRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion TakeVaultOffline

            #region BringVaultOnline

            /// <summary>
            /// Basic <c>BringVaultOnline</c> implementation to easily get the bring online operation going via remote access.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the vault taken online again trigger's result.</returns>
            public virtual System.Threading.Tasks.Task<BringVaultOnlineResponse> BringVaultOnline(
                BringVaultOnlineRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion BringVaultOnline

            #region GetDefaultDataFolderPrefix

            /// <summary>
            /// Basic <c>GetDefaultDataFolderPrefix</c> implementation to more easily get the default folder for data file 
            /// storage via remote access.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the path that is used by default for data file storage.</returns>
            public virtual System.Threading.Tasks.Task<GetDefaultDataFolderPrefixResponse> GetDefaultDataFolderPrefix(
                GetDefaultDataFolderPrefixRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion GetDefaultDataFolderPrefix

            #region CheckForOpenSessions

            /// <summary>
            /// Basic <c>CheckForOpenSessions</c> implementation to better check for open session e.g. as a check before destroying a vault 
            /// to easily access from remote systems.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the open session instances.</returns>
            public virtual System.Threading.Tasks.Task<CheckForOpenSessionsResponse> CheckForOpenSessions(
                CheckForOpenSessionsRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion CheckForOpenSessions

            #region GetFullTextSearchInfo

            /// <summary>
            /// Basic <c>GetFullTextSearchInfo</c> implementation to access the full text search information of a vault 
            /// from remote systems.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the full text search information.</returns>
            public virtual System.Threading.Tasks.Task<GetFullTextSearchInfoResponse> GetFullTextSearchInfo(
                GetFullTextSearchInfoRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion GetFullTextSearchInfo

            #region EncryptFileData

            /// <summary>
            /// Basic <c>EncryptFileData</c> implementation to use the encryption functionality from remote systems.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the encrypted data contents.</returns>
            public virtual System.Threading.Tasks.Task<EncryptFileDataResponse> EncryptFileData(
                EncryptFileDataRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion EncryptFileData

            #region BackUpVault

            /// <summary>
            /// Basic <c>BackUpVault</c> implementation to access the backup functionality from remote systems.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the vault name and full paths to the backup files.</returns>
            public virtual System.Threading.Tasks.Task<BackUpVaultResponse> BackUpVault(
                BackUpVaultRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion BackUpVault

            #region GetBackupFileContents

            /// <summary>
            /// Basic <c>GetBackupFileContents</c> implementation to access the backup functionality from remote systems.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the contents of the backup file.</returns>
            public virtual System.Threading.Tasks.Task<GetBackupFileContentsResponse> GetBackupFileContents(
                GetBackupFileContentsRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion GetBackupFileContents

            #region TestConnectionToSQLDatabase

            /// <summary>
            /// Basic <c>TestConnectionToSQLDatabase</c> implementation to access the testing functionality from remote systems.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the success of the test run.</returns>
            public virtual System.Threading.Tasks.Task<TestConnectionToSQLDatabaseResponse> TestConnectionToSQLDatabase(
                TestConnectionToSQLDatabaseRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion TestConnectionToSQLDatabase

            #region OptimizeVaultMetaDataDatabase

            /// <summary>
            /// Basic <c>OptimizeVaultMetaDataDatabase</c> implementation to access the optimize functionality from remote systems.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the success of the operation.</returns>
            public virtual System.Threading.Tasks.Task<OptimizeVaultMetaDataDatabaseResponse> OptimizeVaultMetaDataDatabase(
                OptimizeVaultMetaDataDatabaseRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion OptimizeVaultMetaDataDatabase

            #region AttachVaultToOneDbTest

            /// <summary>
            /// Basic <c>AttachVaultToOneDbTest</c> implementation to access the connection testing capability via remote calls.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the success for all server to single-database connections.</returns>
            public virtual System.Threading.Tasks.Task<AttachVaultToOneDbTestResponse> AttachVaultToOneDbTest(
                AttachVaultToOneDbTestRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion AttachVaultToOneDbTest

            #region CreateNewVault

            /// <summary>
            /// Basic <c>CreateNewVault</c> implementation to access the new vault creation capability via remote calls.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response containing the created vault's GUID.</returns>
            public virtual System.Threading.Tasks.Task<CreateNewVaultResponse> CreateNewVault(
                CreateNewVaultRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion CreateNewVault

            #region UpdateVault

            /// <summary>
            /// Basic <c>UpdateVault</c> implementation to access the update functionality from remote systems.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the update results.</returns>
            public virtual System.Threading.Tasks.Task<UpdateVaultResponse> UpdateVault(
                UpdateVaultRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion UpdateVault

            #region CreateNewGroundLinkProxy

            /// <summary>
            /// Basic <c>CreateNewGroundLinkProxy</c> implementation to access the GroundLink proxy creation functionality from remote systems.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the result of the new GroundLink proxy creation.</returns>
            public virtual System.Threading.Tasks.Task<CreateNewGroundLinkProxyResponse> CreateNewGroundLinkProxy(
                CreateNewGroundLinkProxyRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion CreateNewGroundLinkProxy

            #region AttachExistingVault

            /// <summary>
            /// Basic <c>AttachExistingVault</c> implementation to access the vault addition/re-addition from remote systems.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the addition result.</returns>
            public virtual System.Threading.Tasks.Task<AttachExistingVaultResponse> AttachExistingVault(
                AttachExistingVaultRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion AttachExistingVault

            #region CreateNewReplicaVault

            /// <summary>
            /// Basic <c>CreateNewReplicaVault</c> implementation to access the replica creation functionality from remote systems.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the result of the new replica vault creation.</returns>
            public virtual System.Threading.Tasks.Task<CreateNewReplicaVaultResponse> CreateNewReplicaVault(
                CreateNewReplicaVaultRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion CreateNewReplicaVault

            #region UpdateReplicaVault

            /// <summary>
            /// Basic <c>UpdateReplicaVault</c> implementation to access the replica update functionality from remote systems.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the replica vault update result.</returns>
            public virtual System.Threading.Tasks.Task<UpdateReplicaVaultResponse> UpdateReplicaVault(
                UpdateReplicaVaultRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion UpdateReplicaVault

            #region UpdateGroundLinkProxy

            /// <summary>
            /// Basic <c>UpdateGroundLinkProxy</c> implementation to access the GroundLink proxy update functionality from remote systems.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the GroundLink proxy update result.</returns>
            public virtual System.Threading.Tasks.Task<UpdateGroundLinkProxyResponse> UpdateGroundLinkProxy(
                UpdateGroundLinkProxyRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion UpdateGroundLinkProxy

            #region RestoreVault

            /// <summary>
            /// Basic <c>RestoreVault</c> implementation to access the restore functionality from remote systems.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the restore operation result.</returns>
            public virtual System.Threading.Tasks.Task<RestoreVaultResponse> RestoreVault(
                RestoreVaultRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion RestoreVault

            #region CopyVault

            /// <summary>
            /// Basic <c>CopyVault</c> implementation to access the copy functionality from remote systems.
            /// </summary>
            /// <param name="request">The request parameters.</param>
            /// <param name="context">The current request's context.</param>
            /// <returns>Response with the copy operation result.</returns>
            public virtual System.Threading.Tasks.Task<CopyVaultResponse> CopyVault(
                CopyVaultRequest request,
                Grpc.Core.ServerCallContext context
            )
                => throw new Grpc.Core.RpcException(new Grpc.Core.Status(Grpc.Core.StatusCode.Unimplemented, ""));
            #endregion CopyVault
        }
        #endregion

        #region Client

        /// <summary>
        /// Client for the service.
        /// </summary>
        public class IRPCVaultsAdminClient : Grpc.Core.ClientBase<IRPCVaultsAdminClient>
        {
            /// <summary>
            /// Creates a client that uses the given channel.
            /// </summary>
            public IRPCVaultsAdminClient(Grpc.Core.ChannelBase channel)
                : base(channel)
            {
            }

            /// <summary>
            /// Creates a client that uses the given call invoker.
            /// </summary>
            public IRPCVaultsAdminClient(Grpc.Core.CallInvoker callInvoker)
                : base(callInvoker)
            {
            }

            /// <summary>
            /// Protected parameterless constructor for mocking.
            /// </summary>
            protected IRPCVaultsAdminClient()
                : base()
            {
            }

            /// <summary>
            /// Protected constructor used by <see cref="NewInstance"/>.
            /// </summary>
            protected IRPCVaultsAdminClient(Grpc.Core.ClientBase.ClientBaseConfiguration configuration)
                : base(configuration)
            {
            }

            /// <summary>
            /// Packs the optional headers, deadline and cancellation token into one CallOptions
            /// value. Null headers add no metadata, a null deadline sets no time limit, and the
            /// default token never cancels. Every overload with loose options routes through it, so
            /// those overloads behave exactly like the CallOptions overloads.
            /// </summary>
            private static Grpc.Core.CallOptions CreateOptions(
                Grpc.Core.Metadata headers,
                DateTime? deadline,
                System.Threading.CancellationToken cancellationToken
            )
                => new Grpc.Core.CallOptions(headers, deadline, cancellationToken);

            #region DestroyVault

            /// <summary>
            /// Blocking DestroyVault with loose options. It builds CallOptions from the three
            /// optional arguments and forwards to the overload below, so an override of that
            /// virtual overload also changes this one.
            /// </summary>
            public virtual DestroyVaultResponse DestroyVault(DestroyVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => DestroyVault(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Passes __Method_DestroyVault and the request to BlockingUnaryCall, which holds the
            /// calling thread until the reply arrives. A null host gives no host override, and a
            /// non-OK status, including Unimplemented from a server that did not override
            /// DestroyVault, is thrown as an RpcException.
            /// </summary>
            public virtual DestroyVaultResponse DestroyVault(DestroyVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_DestroyVault, null, options, request);

            /// <summary>
            /// Asynchronous DestroyVault with loose options, forwarding to the CallOptions overload
            /// below after packing the arguments.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<DestroyVaultResponse> DestroyVaultAsync(DestroyVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => DestroyVaultAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Starts the call and returns at once with an AsyncUnaryCall handle; awaiting its
            /// response yields DestroyVaultResponse, or throws RpcException on a failed status.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<DestroyVaultResponse> DestroyVaultAsync(DestroyVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_DestroyVault, null, options, request);
            #endregion DestroyVault

            #region DetachVault

            /// <summary>
            /// Blocking DetachVault with loose options, converted to CallOptions and forwarded.
            /// </summary>
            public virtual DetachVaultResponse DetachVault(DetachVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => DetachVault(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Blocks until the DetachVault reply arrives; the deadline in options, if any, bounds
            /// how long that wait can last.
            /// </summary>
            public virtual DetachVaultResponse DetachVault(DetachVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_DetachVault, null, options, request);

            /// <summary>
            /// Asynchronous DetachVault with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<DetachVaultResponse> DetachVaultAsync(DetachVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => DetachVaultAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Returns the pending DetachVault call without waiting. Cancelling the token in
            /// options ends the call with a Cancelled status.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<DetachVaultResponse> DetachVaultAsync(DetachVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_DetachVault, null, options, request);
            #endregion DetachVault

            #region UpgradeVault

            /// <summary>
            /// Blocking UpgradeVault with loose options, forwarded through CreateOptions.
            /// </summary>
            public virtual UpgradeVaultResponse UpgradeVault(UpgradeVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => UpgradeVault(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Sends UpgradeVaultRequest over __Method_UpgradeVault and waits on the calling thread
            /// for UpgradeVaultResponse.
            /// </summary>
            public virtual UpgradeVaultResponse UpgradeVault(UpgradeVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_UpgradeVault, null, options, request);

            /// <summary>
            /// Asynchronous UpgradeVault with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<UpgradeVaultResponse> UpgradeVaultAsync(UpgradeVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => UpgradeVaultAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Starts UpgradeVault without blocking; the returned handle exposes the response and
            /// the call status once the server answers.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<UpgradeVaultResponse> UpgradeVaultAsync(UpgradeVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_UpgradeVault, null, options, request);
            #endregion UpgradeVault

            #region TakeVaultOffline

            /// <summary>
            /// Blocking TakeVaultOffline with loose options, forwarded through CreateOptions.
            /// </summary>
            public virtual TakeVaultOfflineResponse TakeVaultOffline(TakeVaultOfflineRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => TakeVaultOffline(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Waits for the TakeVaultOffline reply on the calling thread; any headers in options
            /// go out with the request as metadata.
            /// </summary>
            public virtual TakeVaultOfflineResponse TakeVaultOffline(TakeVaultOfflineRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_TakeVaultOffline, null, options, request);

            /// <summary>
            /// Asynchronous TakeVaultOffline with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<TakeVaultOfflineResponse> TakeVaultOfflineAsync(TakeVaultOfflineRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => TakeVaultOfflineAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Starts TakeVaultOffline and returns the call handle at once, without waiting for the
            /// reply.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<TakeVaultOfflineResponse> TakeVaultOfflineAsync(TakeVaultOfflineRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_TakeVaultOffline, null, options, request);
            #endregion TakeVaultOffline

            #region BringVaultOnline

            /// <summary>
            /// Blocking BringVaultOnline with loose options, forwarded through CreateOptions.
            /// </summary>
            public virtual BringVaultOnlineResponse BringVaultOnline(BringVaultOnlineRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => BringVaultOnline(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Sends BringVaultOnlineRequest and blocks until BringVaultOnlineResponse arrives or
            /// the call fails with an RpcException.
            /// </summary>
            public virtual BringVaultOnlineResponse BringVaultOnline(BringVaultOnlineRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_BringVaultOnline, null, options, request);

            /// <summary>
            /// Asynchronous BringVaultOnline with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<BringVaultOnlineResponse> BringVaultOnlineAsync(BringVaultOnlineRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => BringVaultOnlineAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Starts BringVaultOnline without blocking; awaiting the handle yields the response.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<BringVaultOnlineResponse> BringVaultOnlineAsync(BringVaultOnlineRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_BringVaultOnline, null, options, request);
            #endregion BringVaultOnline

            #region GetDefaultDataFolderPrefix

            /// <summary>
            /// Blocking GetDefaultDataFolderPrefix with loose options, forwarded through
            /// CreateOptions.
            /// </summary>
            public virtual GetDefaultDataFolderPrefixResponse GetDefaultDataFolderPrefix(GetDefaultDataFolderPrefixRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => GetDefaultDataFolderPrefix(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Waits on the calling thread for GetDefaultDataFolderPrefixResponse over
            /// __Method_GetDefaultDataFolderPrefix.
            /// </summary>
            public virtual GetDefaultDataFolderPrefixResponse GetDefaultDataFolderPrefix(GetDefaultDataFolderPrefixRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_GetDefaultDataFolderPrefix, null, options, request);

            /// <summary>
            /// Asynchronous GetDefaultDataFolderPrefix with loose options, forwarded as
            /// CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<GetDefaultDataFolderPrefixResponse> GetDefaultDataFolderPrefixAsync(GetDefaultDataFolderPrefixRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => GetDefaultDataFolderPrefixAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Starts GetDefaultDataFolderPrefix and returns its AsyncUnaryCall at once.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<GetDefaultDataFolderPrefixResponse> GetDefaultDataFolderPrefixAsync(GetDefaultDataFolderPrefixRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_GetDefaultDataFolderPrefix, null, options, request);
            #endregion GetDefaultDataFolderPrefix

            #region CheckForOpenSessions

            /// <summary>
            /// Blocking CheckForOpenSessions with loose options, forwarded through CreateOptions.
            /// </summary>
            public virtual CheckForOpenSessionsResponse CheckForOpenSessions(CheckForOpenSessionsRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => CheckForOpenSessions(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Sends CheckForOpenSessionsRequest and blocks until the reply is parsed by the
            /// CheckForOpenSessions response marshaller.
            /// </summary>
            public virtual CheckForOpenSessionsResponse CheckForOpenSessions(CheckForOpenSessionsRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_CheckForOpenSessions, null, options, request);

            /// <summary>
            /// Asynchronous CheckForOpenSessions with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<CheckForOpenSessionsResponse> CheckForOpenSessionsAsync(CheckForOpenSessionsRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => CheckForOpenSessionsAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Starts CheckForOpenSessions without blocking; the handle completes when the server's
            /// single reply arrives.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<CheckForOpenSessionsResponse> CheckForOpenSessionsAsync(CheckForOpenSessionsRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_CheckForOpenSessions, null, options, request);
            #endregion CheckForOpenSessions

            #region GetFullTextSearchInfo

            /// <summary>
            /// Blocking GetFullTextSearchInfo with loose options, forwarded through CreateOptions.
            /// </summary>
            public virtual GetFullTextSearchInfoResponse GetFullTextSearchInfo(GetFullTextSearchInfoRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => GetFullTextSearchInfo(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Blocks until GetFullTextSearchInfoResponse arrives over
            /// __Method_GetFullTextSearchInfo.
            /// </summary>
            public virtual GetFullTextSearchInfoResponse GetFullTextSearchInfo(GetFullTextSearchInfoRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_GetFullTextSearchInfo, null, options, request);

            /// <summary>
            /// Asynchronous GetFullTextSearchInfo with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<GetFullTextSearchInfoResponse> GetFullTextSearchInfoAsync(GetFullTextSearchInfoRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => GetFullTextSearchInfoAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Returns the pending GetFullTextSearchInfo call; awaiting it yields the response or
            /// throws on a failed status.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<GetFullTextSearchInfoResponse> GetFullTextSearchInfoAsync(GetFullTextSearchInfoRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_GetFullTextSearchInfo, null, options, request);
            #endregion GetFullTextSearchInfo

            #region EncryptFileData

            /// <summary>
            /// Blocking EncryptFileData with loose options, forwarded through CreateOptions.
            /// </summary>
            public virtual EncryptFileDataResponse EncryptFileData(EncryptFileDataRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => EncryptFileData(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Sends EncryptFileDataRequest and holds the calling thread until
            /// EncryptFileDataResponse is returned.
            /// </summary>
            public virtual EncryptFileDataResponse EncryptFileData(EncryptFileDataRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_EncryptFileData, null, options, request);

            /// <summary>
            /// Asynchronous EncryptFileData with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<EncryptFileDataResponse> EncryptFileDataAsync(EncryptFileDataRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => EncryptFileDataAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Starts EncryptFileData and returns at once; the request is serialized by the
            /// EncryptFileData request marshaller.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<EncryptFileDataResponse> EncryptFileDataAsync(EncryptFileDataRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_EncryptFileData, null, options, request);
            #endregion EncryptFileData

            #region BackUpVault

            /// <summary>
            /// Blocking BackUpVault with loose options, forwarded through CreateOptions.
            /// </summary>
            public virtual BackUpVaultResponse BackUpVault(BackUpVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => BackUpVault(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Waits for BackUpVaultResponse on the calling thread; a deadline in options turns a
            /// slow reply into a DeadlineExceeded failure.
            /// </summary>
            public virtual BackUpVaultResponse BackUpVault(BackUpVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_BackUpVault, null, options, request);

            /// <summary>
            /// Asynchronous BackUpVault with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<BackUpVaultResponse> BackUpVaultAsync(BackUpVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => BackUpVaultAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Starts BackUpVault without blocking and returns its call handle.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<BackUpVaultResponse> BackUpVaultAsync(BackUpVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_BackUpVault, null, options, request);
            #endregion BackUpVault

            #region GetBackupFileContents

            /// <summary>
            /// Blocking GetBackupFileContents with loose options, forwarded through CreateOptions.
            /// </summary>
            public virtual GetBackupFileContentsResponse GetBackupFileContents(GetBackupFileContentsRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => GetBackupFileContents(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Blocks until the GetBackupFileContents reply, delivered as a single response
            /// message, arrives.
            /// </summary>
            public virtual GetBackupFileContentsResponse GetBackupFileContents(GetBackupFileContentsRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_GetBackupFileContents, null, options, request);

            /// <summary>
            /// Asynchronous GetBackupFileContents with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<GetBackupFileContentsResponse> GetBackupFileContentsAsync(GetBackupFileContentsRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => GetBackupFileContentsAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Returns the pending GetBackupFileContents call at once.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<GetBackupFileContentsResponse> GetBackupFileContentsAsync(GetBackupFileContentsRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_GetBackupFileContents, null, options, request);
            #endregion GetBackupFileContents

            #region TestConnectionToSQLDatabase

            /// <summary>
            /// Blocking TestConnectionToSQLDatabase with loose options, forwarded through
            /// CreateOptions.
            /// </summary>
            public virtual TestConnectionToSQLDatabaseResponse TestConnectionToSQLDatabase(TestConnectionToSQLDatabaseRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => TestConnectionToSQLDatabase(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Sends TestConnectionToSQLDatabaseRequest and waits for its response on the calling
            /// thread.
            /// </summary>
            public virtual TestConnectionToSQLDatabaseResponse TestConnectionToSQLDatabase(TestConnectionToSQLDatabaseRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_TestConnectionToSQLDatabase, null, options, request);

            /// <summary>
            /// Asynchronous TestConnectionToSQLDatabase with loose options, forwarded as
            /// CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<TestConnectionToSQLDatabaseResponse> TestConnectionToSQLDatabaseAsync(TestConnectionToSQLDatabaseRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => TestConnectionToSQLDatabaseAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Starts TestConnectionToSQLDatabase without blocking; awaiting the handle yields the
            /// response.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<TestConnectionToSQLDatabaseResponse> TestConnectionToSQLDatabaseAsync(TestConnectionToSQLDatabaseRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_TestConnectionToSQLDatabase, null, options, request);
            #endregion TestConnectionToSQLDatabase

            #region OptimizeVaultMetaDataDatabase

            /// <summary>
            /// Blocking OptimizeVaultMetaDataDatabase with loose options, forwarded through
            /// CreateOptions.
            /// </summary>
            public virtual OptimizeVaultMetaDataDatabaseResponse OptimizeVaultMetaDataDatabase(OptimizeVaultMetaDataDatabaseRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => OptimizeVaultMetaDataDatabase(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Blocks until OptimizeVaultMetaDataDatabaseResponse arrives over its unary
            /// descriptor.
            /// </summary>
            public virtual OptimizeVaultMetaDataDatabaseResponse OptimizeVaultMetaDataDatabase(OptimizeVaultMetaDataDatabaseRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_OptimizeVaultMetaDataDatabase, null, options, request);

            /// <summary>
            /// Asynchronous OptimizeVaultMetaDataDatabase with loose options, forwarded as
            /// CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<OptimizeVaultMetaDataDatabaseResponse> OptimizeVaultMetaDataDatabaseAsync(OptimizeVaultMetaDataDatabaseRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => OptimizeVaultMetaDataDatabaseAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Starts OptimizeVaultMetaDataDatabase and returns the call handle without waiting.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<OptimizeVaultMetaDataDatabaseResponse> OptimizeVaultMetaDataDatabaseAsync(OptimizeVaultMetaDataDatabaseRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_OptimizeVaultMetaDataDatabase, null, options, request);
            #endregion OptimizeVaultMetaDataDatabase

            #region AttachVaultToOneDbTest

            /// <summary>
            /// Blocking AttachVaultToOneDbTest with loose options, forwarded through CreateOptions.
            /// </summary>
            public virtual AttachVaultToOneDbTestResponse AttachVaultToOneDbTest(AttachVaultToOneDbTestRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => AttachVaultToOneDbTest(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Sends AttachVaultToOneDbTestRequest and waits for the reply, throwing RpcException
            /// on a non-OK status.
            /// </summary>
            public virtual AttachVaultToOneDbTestResponse AttachVaultToOneDbTest(AttachVaultToOneDbTestRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_AttachVaultToOneDbTest, null, options, request);

            /// <summary>
            /// Asynchronous AttachVaultToOneDbTest with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<AttachVaultToOneDbTestResponse> AttachVaultToOneDbTestAsync(AttachVaultToOneDbTestRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => AttachVaultToOneDbTestAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Returns the pending AttachVaultToOneDbTest call at once.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<AttachVaultToOneDbTestResponse> AttachVaultToOneDbTestAsync(AttachVaultToOneDbTestRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_AttachVaultToOneDbTest, null, options, request);
            #endregion AttachVaultToOneDbTest

            #region CreateNewVault

            /// <summary>
            /// Blocking CreateNewVault with loose options, forwarded through CreateOptions.
            /// </summary>
            public virtual CreateNewVaultResponse CreateNewVault(CreateNewVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => CreateNewVault(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Waits on the calling thread for CreateNewVaultResponse over __Method_CreateNewVault.
            /// </summary>
            public virtual CreateNewVaultResponse CreateNewVault(CreateNewVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_CreateNewVault, null, options, request);

            /// <summary>
            /// Asynchronous CreateNewVault with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<CreateNewVaultResponse> CreateNewVaultAsync(CreateNewVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => CreateNewVaultAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Starts CreateNewVault without blocking; the handle completes with the reply or a
            /// failed status.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<CreateNewVaultResponse> CreateNewVaultAsync(CreateNewVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_CreateNewVault, null, options, request);
            #endregion CreateNewVault

            #region UpdateVault

            /// <summary>
            /// Blocking UpdateVault with loose options, forwarded through CreateOptions.
            /// </summary>
            public virtual UpdateVaultResponse UpdateVault(UpdateVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => UpdateVault(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Sends UpdateVaultRequest and blocks until UpdateVaultResponse is parsed.
            /// </summary>
            public virtual UpdateVaultResponse UpdateVault(UpdateVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_UpdateVault, null, options, request);

            /// <summary>
            /// Asynchronous UpdateVault with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<UpdateVaultResponse> UpdateVaultAsync(UpdateVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => UpdateVaultAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Returns the pending UpdateVault call at once.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<UpdateVaultResponse> UpdateVaultAsync(UpdateVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_UpdateVault, null, options, request);
            #endregion UpdateVault

            #region CreateNewGroundLinkProxy

            /// <summary>
            /// Blocking CreateNewGroundLinkProxy with loose options, forwarded through
            /// CreateOptions.
            /// </summary>
            public virtual CreateNewGroundLinkProxyResponse CreateNewGroundLinkProxy(CreateNewGroundLinkProxyRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => CreateNewGroundLinkProxy(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Blocks until the CreateNewGroundLinkProxy reply arrives over its unary descriptor.
            /// </summary>
            public virtual CreateNewGroundLinkProxyResponse CreateNewGroundLinkProxy(CreateNewGroundLinkProxyRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_CreateNewGroundLinkProxy, null, options, request);

            /// <summary>
            /// Asynchronous CreateNewGroundLinkProxy with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<CreateNewGroundLinkProxyResponse> CreateNewGroundLinkProxyAsync(CreateNewGroundLinkProxyRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => CreateNewGroundLinkProxyAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Starts CreateNewGroundLinkProxy without waiting and returns its handle.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<CreateNewGroundLinkProxyResponse> CreateNewGroundLinkProxyAsync(CreateNewGroundLinkProxyRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_CreateNewGroundLinkProxy, null, options, request);
            #endregion CreateNewGroundLinkProxy

            #region AttachExistingVault

            /// <summary>
            /// Blocking AttachExistingVault with loose options, forwarded through CreateOptions.
            /// </summary>
            public virtual AttachExistingVaultResponse AttachExistingVault(AttachExistingVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => AttachExistingVault(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Sends AttachExistingVaultRequest and waits on the calling thread for the response.
            /// </summary>
            public virtual AttachExistingVaultResponse AttachExistingVault(AttachExistingVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_AttachExistingVault, null, options, request);

            /// <summary>
            /// Asynchronous AttachExistingVault with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<AttachExistingVaultResponse> AttachExistingVaultAsync(AttachExistingVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => AttachExistingVaultAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Returns the pending AttachExistingVault call; awaiting it yields
            /// AttachExistingVaultResponse.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<AttachExistingVaultResponse> AttachExistingVaultAsync(AttachExistingVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_AttachExistingVault, null, options, request);
            #endregion AttachExistingVault

            #region CreateNewReplicaVault

            /// <summary>
            /// Blocking CreateNewReplicaVault with loose options, forwarded through CreateOptions.
            /// </summary>
            public virtual CreateNewReplicaVaultResponse CreateNewReplicaVault(CreateNewReplicaVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => CreateNewReplicaVault(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Blocks until CreateNewReplicaVaultResponse arrives or the call fails with
            /// RpcException.
            /// </summary>
            public virtual CreateNewReplicaVaultResponse CreateNewReplicaVault(CreateNewReplicaVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_CreateNewReplicaVault, null, options, request);

            /// <summary>
            /// Asynchronous CreateNewReplicaVault with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<CreateNewReplicaVaultResponse> CreateNewReplicaVaultAsync(CreateNewReplicaVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => CreateNewReplicaVaultAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Starts CreateNewReplicaVault and returns the call handle at once.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<CreateNewReplicaVaultResponse> CreateNewReplicaVaultAsync(CreateNewReplicaVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_CreateNewReplicaVault, null, options, request);
            #endregion CreateNewReplicaVault

            #region UpdateReplicaVault

            /// <summary>
            /// Blocking UpdateReplicaVault with loose options, forwarded through CreateOptions.
            /// </summary>
            public virtual UpdateReplicaVaultResponse UpdateReplicaVault(UpdateReplicaVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => UpdateReplicaVault(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Sends UpdateReplicaVaultRequest over __Method_UpdateReplicaVault and waits for the
            /// reply.
            /// </summary>
            public virtual UpdateReplicaVaultResponse UpdateReplicaVault(UpdateReplicaVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_UpdateReplicaVault, null, options, request);

            /// <summary>
            /// Asynchronous UpdateReplicaVault with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<UpdateReplicaVaultResponse> UpdateReplicaVaultAsync(UpdateReplicaVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => UpdateReplicaVaultAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Starts UpdateReplicaVault without blocking.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<UpdateReplicaVaultResponse> UpdateReplicaVaultAsync(UpdateReplicaVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_UpdateReplicaVault, null, options, request);
            #endregion UpdateReplicaVault

            #region UpdateGroundLinkProxy

            /// <summary>
            /// Blocking UpdateGroundLinkProxy with loose options, forwarded through CreateOptions.
            /// </summary>
            public virtual UpdateGroundLinkProxyResponse UpdateGroundLinkProxy(UpdateGroundLinkProxyRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => UpdateGroundLinkProxy(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Blocks until UpdateGroundLinkProxyResponse is returned on the calling thread.
            /// </summary>
            public virtual UpdateGroundLinkProxyResponse UpdateGroundLinkProxy(UpdateGroundLinkProxyRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_UpdateGroundLinkProxy, null, options, request);

            /// <summary>
            /// Asynchronous UpdateGroundLinkProxy with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<UpdateGroundLinkProxyResponse> UpdateGroundLinkProxyAsync(UpdateGroundLinkProxyRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => UpdateGroundLinkProxyAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Returns the pending UpdateGroundLinkProxy call at once.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<UpdateGroundLinkProxyResponse> UpdateGroundLinkProxyAsync(UpdateGroundLinkProxyRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_UpdateGroundLinkProxy, null, options, request);
            #endregion UpdateGroundLinkProxy

            #region RestoreVault

            /// <summary>
            /// Blocking RestoreVault with loose options, forwarded through CreateOptions.
            /// </summary>
            public virtual RestoreVaultResponse RestoreVault(RestoreVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => RestoreVault(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Sends RestoreVaultRequest and waits for RestoreVaultResponse, throwing RpcException
            /// on a failed status.
            /// </summary>
            public virtual RestoreVaultResponse RestoreVault(RestoreVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_RestoreVault, null, options, request);

            /// <summary>
            /// Asynchronous RestoreVault with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<RestoreVaultResponse> RestoreVaultAsync(RestoreVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => RestoreVaultAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Starts RestoreVault without blocking and returns its handle.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<RestoreVaultResponse> RestoreVaultAsync(RestoreVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_RestoreVault, null, options, request);
            #endregion RestoreVault

            #region CopyVault

            /// <summary>
            /// Blocking CopyVault with loose options, forwarded through CreateOptions.
            /// </summary>
            public virtual CopyVaultResponse CopyVault(CopyVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => CopyVault(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Blocks until CopyVaultResponse arrives over __Method_CopyVault.
            /// </summary>
            public virtual CopyVaultResponse CopyVault(CopyVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.BlockingUnaryCall(__Method_CopyVault, null, options, request);

            /// <summary>
            /// Asynchronous CopyVault with loose options, forwarded as CallOptions.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<CopyVaultResponse> CopyVaultAsync(CopyVaultRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, System.Threading.CancellationToken cancellationToken = default)
                => CopyVaultAsync(request, CreateOptions(headers, deadline, cancellationToken));

            /// <summary>
            /// Starts CopyVault and returns the call handle without waiting for the reply.
            /// </summary>
            public virtual Grpc.Core.AsyncUnaryCall<CopyVaultResponse> CopyVaultAsync(CopyVaultRequest request, Grpc.Core.CallOptions options)
                => CallInvoker.AsyncUnaryCall(__Method_CopyVault, null, options, request);
            #endregion CopyVault

            /// <inheritdoc />
            protected override IRPCVaultsAdminClient NewInstance(Grpc.Core.ClientBase.ClientBaseConfiguration configuration)
                => new IRPCVaultsAdminClient(configuration);
        }
        #endregion

        #region Binding

        /// <summary>
        /// Creates a service definition that can be registered with a server.
        /// </summary>
        /// <param name="serviceImpl">The implementation of the server side of the service.</param>
        public static Grpc.Core.ServerServiceDefinition BindService(IRPCVaultsAdminBase serviceImpl)
        {
            // Pairs each of the 23 descriptors with the matching method of serviceImpl in one
            // builder chain. The method groups are turned into delegates here, so a null
            // serviceImpl fails with an exception at the first AddMethod. Any operation the
            // implementation did not override reaches the base version and answers with an
            // Unimplemented status.
            return Grpc.Core.ServerServiceDefinition.CreateBuilder()
                .AddMethod(__Method_DestroyVault, serviceImpl.DestroyVault)
                .AddMethod(__Method_DetachVault, serviceImpl.DetachVault)
                .AddMethod(__Method_UpgradeVault, serviceImpl.UpgradeVault)
                .AddMethod(__Method_TakeVaultOffline, serviceImpl.TakeVaultOffline)
                .AddMethod(__Method_BringVaultOnline, serviceImpl.BringVaultOnline)
                .AddMethod(__Method_GetDefaultDataFolderPrefix, serviceImpl.GetDefaultDataFolderPrefix)
                .AddMethod(__Method_CheckForOpenSessions, serviceImpl.CheckForOpenSessions)
                .AddMethod(__Method_GetFullTextSearchInfo, serviceImpl.GetFullTextSearchInfo)
                .AddMethod(__Method_EncryptFileData, serviceImpl.EncryptFileData)
                .AddMethod(__Method_BackUpVault, serviceImpl.BackUpVault)
                .AddMethod(__Method_GetBackupFileContents, serviceImpl.GetBackupFileContents)
                .AddMethod(__Method_TestConnectionToSQLDatabase, serviceImpl.TestConnectionToSQLDatabase)
                .AddMethod(__Method_OptimizeVaultMetaDataDatabase, serviceImpl.OptimizeVaultMetaDataDatabase)
                .AddMethod(__Method_AttachVaultToOneDbTest, serviceImpl.AttachVaultToOneDbTest)
                .AddMethod(__Method_CreateNewVault, serviceImpl.CreateNewVault)
                .AddMethod(__Method_UpdateVault, serviceImpl.UpdateVault)
                .AddMethod(__Method_CreateNewGroundLinkProxy, serviceImpl.CreateNewGroundLinkProxy)
                .AddMethod(__Method_AttachExistingVault, serviceImpl.AttachExistingVault)
                .AddMethod(__Method_CreateNewReplicaVault, serviceImpl.CreateNewReplicaVault)
                .AddMethod(__Method_UpdateReplicaVault, serviceImpl.UpdateReplicaVault)
                .AddMethod(__Method_UpdateGroundLinkProxy, serviceImpl.UpdateGroundLinkProxy)
                .AddMethod(__Method_RestoreVault, serviceImpl.RestoreVault)
                .AddMethod(__Method_CopyVault, serviceImpl.CopyVault)
                .Build();
        }

        /// <summary>
        /// Registers the service methods with the given binder.
        /// </summary>
        /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
        /// <param name="serviceImpl">The implementation of the server side of the service.</param>
        public static void BindService(Grpc.Core.ServiceBinderBase serviceBinder, IRPCVaultsAdminBase serviceImpl)
        {
            // Unlike the builder overload, this one still offers every descriptor when serviceImpl
            // is null and passes a null handler instead of a delegate. DestroyVault is wrapped as
            // a UnaryServerMethod so the handler's type matches the unary descriptor.
            serviceBinder.AddMethod(__Method_DestroyVault, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<DestroyVaultRequest, DestroyVaultResponse>(serviceImpl.DestroyVault));
            // Registers DetachVault with the same null-handler rule as DestroyVault above.
            serviceBinder.AddMethod(__Method_DetachVault, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<DetachVaultRequest, DetachVaultResponse>(serviceImpl.DetachVault));
            // Registers UpgradeVault; the delegate's request and response types must match those
            // of __Method_UpgradeVault.
            serviceBinder.AddMethod(__Method_UpgradeVault, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<UpgradeVaultRequest, UpgradeVaultResponse>(serviceImpl.UpgradeVault));
            // Registers TakeVaultOffline, passing a null handler when there is no implementation.
            serviceBinder.AddMethod(__Method_TakeVaultOffline, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<TakeVaultOfflineRequest, TakeVaultOfflineResponse>(serviceImpl.TakeVaultOffline));
            // Registers BringVaultOnline with its unary handler.
            serviceBinder.AddMethod(__Method_BringVaultOnline, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<BringVaultOnlineRequest, BringVaultOnlineResponse>(serviceImpl.BringVaultOnline));
            // Registers GetDefaultDataFolderPrefix; the null check is repeated on each line, so
            // each registration decides it on its own.
            serviceBinder.AddMethod(__Method_GetDefaultDataFolderPrefix, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<GetDefaultDataFolderPrefixRequest, GetDefaultDataFolderPrefixResponse>(serviceImpl.GetDefaultDataFolderPrefix));
            // Registers CheckForOpenSessions with its unary handler, or null.
            serviceBinder.AddMethod(__Method_CheckForOpenSessions, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<CheckForOpenSessionsRequest, CheckForOpenSessionsResponse>(serviceImpl.CheckForOpenSessions));
            // Registers GetFullTextSearchInfo, bound to the virtual method, so an override in
            // serviceImpl is the one that runs.
            serviceBinder.AddMethod(__Method_GetFullTextSearchInfo, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<GetFullTextSearchInfoRequest, GetFullTextSearchInfoResponse>(serviceImpl.GetFullTextSearchInfo));
            // Registers EncryptFileData with its unary handler.
            serviceBinder.AddMethod(__Method_EncryptFileData, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<EncryptFileDataRequest, EncryptFileDataResponse>(serviceImpl.EncryptFileData));
            // Registers BackUpVault, passing a null handler when there is no implementation.
            serviceBinder.AddMethod(__Method_BackUpVault, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<BackUpVaultRequest, BackUpVaultResponse>(serviceImpl.BackUpVault));
            // Registers GetBackupFileContents with its unary handler.
            serviceBinder.AddMethod(__Method_GetBackupFileContents, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<GetBackupFileContentsRequest, GetBackupFileContentsResponse>(serviceImpl.GetBackupFileContents));
            // Registers TestConnectionToSQLDatabase with its handler, or null.
            serviceBinder.AddMethod(__Method_TestConnectionToSQLDatabase, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<TestConnectionToSQLDatabaseRequest, TestConnectionToSQLDatabaseResponse>(serviceImpl.TestConnectionToSQLDatabase));
            // Registers OptimizeVaultMetaDataDatabase with its unary handler.
            serviceBinder.AddMethod(__Method_OptimizeVaultMetaDataDatabase, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<OptimizeVaultMetaDataDatabaseRequest, OptimizeVaultMetaDataDatabaseResponse>(serviceImpl.OptimizeVaultMetaDataDatabase));
            // Registers AttachVaultToOneDbTest, passing a null handler when there is no
            // implementation.
            serviceBinder.AddMethod(__Method_AttachVaultToOneDbTest, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<AttachVaultToOneDbTestRequest, AttachVaultToOneDbTestResponse>(serviceImpl.AttachVaultToOneDbTest));
            // Registers CreateNewVault with its unary handler.
            serviceBinder.AddMethod(__Method_CreateNewVault, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<CreateNewVaultRequest, CreateNewVaultResponse>(serviceImpl.CreateNewVault));
            // Registers UpdateVault; without an override, its handler answers Unimplemented.
            serviceBinder.AddMethod(__Method_UpdateVault, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<UpdateVaultRequest, UpdateVaultResponse>(serviceImpl.UpdateVault));
            // Registers CreateNewGroundLinkProxy with its handler, or null.
            serviceBinder.AddMethod(__Method_CreateNewGroundLinkProxy, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<CreateNewGroundLinkProxyRequest, CreateNewGroundLinkProxyResponse>(serviceImpl.CreateNewGroundLinkProxy));
            // Registers AttachExistingVault with its unary handler.
            serviceBinder.AddMethod(__Method_AttachExistingVault, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<AttachExistingVaultRequest, AttachExistingVaultResponse>(serviceImpl.AttachExistingVault));
            // Registers CreateNewReplicaVault, passing a null handler when there is no
            // implementation.
            serviceBinder.AddMethod(__Method_CreateNewReplicaVault, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<CreateNewReplicaVaultRequest, CreateNewReplicaVaultResponse>(serviceImpl.CreateNewReplicaVault));
            // Registers UpdateReplicaVault with its unary handler.
            serviceBinder.AddMethod(__Method_UpdateReplicaVault, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<UpdateReplicaVaultRequest, UpdateReplicaVaultResponse>(serviceImpl.UpdateReplicaVault));
            // Registers UpdateGroundLinkProxy with its handler, or null.
            serviceBinder.AddMethod(__Method_UpdateGroundLinkProxy, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<UpdateGroundLinkProxyRequest, UpdateGroundLinkProxyResponse>(serviceImpl.UpdateGroundLinkProxy));
            // Registers RestoreVault with its unary handler.
            serviceBinder.AddMethod(__Method_RestoreVault, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<RestoreVaultRequest, RestoreVaultResponse>(serviceImpl.RestoreVault));
            // Registers CopyVault last, the same order as the builder overload, so both overloads
            // cover the same 23 operations.
            serviceBinder.AddMethod(__Method_CopyVault, serviceImpl == null ? null : new Grpc.Core.UnaryServerMethod<CopyVaultRequest, CopyVaultResponse>(serviceImpl.CopyVault));
        }
        #endregion
    }
}
