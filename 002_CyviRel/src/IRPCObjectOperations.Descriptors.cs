/*
 * Describes the CyviRel.IRPCObjectOperations service to gRPC: each call gets a unary descriptor,
 * built by __Unary from its name, and a virtual handler of the same name in the abstract server
 * base, while the client class only forwards its constructors to ClientBase. Marshallers come from
 * __Helper_ParserCache, which creates one parser and one byte-array marshaller per message type
 * the first time that type is used and reuses them for every later descriptor and call. Every
 * handler throws the RpcException that __Unimplemented makes, so a server subclass answers
 * Unimplemented for each call it does not override. Static fields rely on textual order:
 * __ServiceName is assigned before the descriptors that read it.
 */
#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using tasks = global::System.Threading.Tasks;

namespace CyviRel {

  // The rest of the service that the BindService pieces and ClientCalls use: its name, method descriptors, server base class
  // and client constructors. The 119 descriptors are made by one helper rather than written out
  // with a marshaller each as grpc_csharp_plugin does; the wire form is the same.
  public static partial class IRPCObjectOperations
  {
    /// <summary>
    /// Service part of every full method name: the descriptor named "CheckOut" is sent as
    /// "/CyviRel.IRPCObjectOperations/CheckOut". It must match the server's package and service
    /// name exactly, and it must stay above the descriptor fields, because static initialisers run
    /// in textual order and __Unary would otherwise read null.
    /// </summary>
    static readonly string __ServiceName = "CyviRel.IRPCObjectOperations";

    /// <summary>
    /// One closed copy of this class exists per message type, so its two fields are built once for
    /// CheckOutRequest and separately for CheckOutResponse, at the first use of that type. The
    /// constraints demand a reference type with a public parameterless constructor, which lets the
    /// parser create empty messages without using the type's own static Parser.
    /// </summary>
    static class __Helper_ParserCache<T> where T : class, global::Google.Protobuf.IMessage<T>, new()
    {
      /// <summary>
      /// The factory makes a fresh empty T for every parse and ParseFrom fills it from the bytes;
      /// fields absent from the payload keep their default values, so an empty payload yields a
      /// message with all defaults.
      /// </summary>
      public static readonly global::Google.Protobuf.MessageParser<T> Parser = new global::Google.Protobuf.MessageParser<T>(() => new T());
      /// <summary>
      /// Whole-array marshaller: serialising produces a byte array of the complete message, and
      /// deserialising parses the complete array the transport delivers. Each message is therefore
      /// held as one contiguous array on both sides, so the size of a request or response sets the
      /// allocation per call.
      /// </summary>
      public static readonly grpc::Marshaller<T> Marshaller = grpc::Marshallers.Create(
          (T message) => global::Google.Protobuf.MessageExtensions.ToByteArray(message),
          (byte[] data) => Parser.ParseFrom(data));
    }

    /// <summary>
    /// Builds the exception every base handler throws: status code Unimplemented with empty detail
    /// text. A new instance per throw keeps each call's stack trace separate.
    /// </summary>
    static grpc::RpcException __Unimplemented()
    {
      return new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
    }

    /// <summary>
    /// Builds one unary descriptor from the service name, the given method name and the cached
    /// marshallers of both message types. The type arguments only have to meet the constraints, so
    /// pairing a name with the wrong request or response type compiles and shows up only when bytes
    /// are parsed as the wrong message.
    /// </summary>
    static grpc::Method<TRequest, TResponse> __Unary<TRequest, TResponse>(string name)
        where TRequest : class, global::Google.Protobuf.IMessage<TRequest>, new()
        where TResponse : class, global::Google.Protobuf.IMessage<TResponse>, new()
    {
      // MethodType.Unary fixes one request and one response message per call; every descriptor in
      // this class is made here, so none of these calls streams.
      return new grpc::Method<TRequest, TResponse>(grpc::MethodType.Unary, __ServiceName, name,
          __Helper_ParserCache<TRequest>.Marshaller, __Helper_ParserCache<TResponse>.Marshaller);
    }

    /// <summary>
    /// The request type, response type and name string here have to agree with the base handler of
    /// the same name and with the server's method, since the descriptor alone decides the wire path
    /// and which parser reads each side's bytes.
    /// </summary>
    static readonly grpc::Method<DownloadFile_ReadBlockRequest, DownloadFile_ReadBlockResponse> __Method_DownloadFile_ReadBlock = __Unary<DownloadFile_ReadBlockRequest, DownloadFile_ReadBlockResponse>("DownloadFile_ReadBlock");
    /// <summary>
    /// Resolving __Unary's type arguments touches __Helper_ParserCache for both types, so the first
    /// descriptor that uses a type is what builds that type's parser and marshaller.
    /// </summary>
    static readonly grpc::Method<UploadTempFileRequest, UploadTempFileResponse> __Method_UploadTempFile = __Unary<UploadTempFileRequest, UploadTempFileResponse>("UploadTempFile");
    static readonly grpc::Method<GetStateTransitionSignatureSettingsRequest, GetStateTransitionSignatureSettingsResponse> __Method_GetStateTransitionSignatureSettings = __Unary<GetStateTransitionSignatureSettingsRequest, GetStateTransitionSignatureSettingsResponse>("GetStateTransitionSignatureSettings");
    static readonly grpc::Method<RemoveUploadSessionRequest, RemoveUploadSessionResponse> __Method_RemoveUploadSession = __Unary<RemoveUploadSessionRequest, RemoveUploadSessionResponse>("RemoveUploadSession");
    /// <summary>
    /// UploadTempFile and UploadTempFileCommit are separate unary calls with unrelated message
    /// types; nothing in this class links them or enforces an order between them.
    /// </summary>
    static readonly grpc::Method<UploadTempFileCommitRequest, UploadTempFileCommitResponse> __Method_UploadTempFileCommit = __Unary<UploadTempFileCommitRequest, UploadTempFileCommitResponse>("UploadTempFileCommit");
    static readonly grpc::Method<AddObjectRequest, AddObjectResponse> __Method_AddObject = __Unary<AddObjectRequest, AddObjectResponse>("AddObject");
    /// <summary>
    /// The three AddSingleFileDocument_SingleStep descriptors differ by the name suffix ("", "2",
    /// "3") and by their message types; each of the six types gets its own cached parser and
    /// marshaller.
    /// </summary>
    static readonly grpc::Method<AddSingleFileDocument_SingleStepRequest, AddSingleFileDocument_SingleStepResponse> __Method_AddSingleFileDocument_SingleStep = __Unary<AddSingleFileDocument_SingleStepRequest, AddSingleFileDocument_SingleStepResponse>("AddSingleFileDocument_SingleStep");
    static readonly grpc::Method<AddSingleFileDocument_SingleStep2Request, AddSingleFileDocument_SingleStep2Response> __Method_AddSingleFileDocument_SingleStep2 = __Unary<AddSingleFileDocument_SingleStep2Request, AddSingleFileDocument_SingleStep2Response>("AddSingleFileDocument_SingleStep2");
    static readonly grpc::Method<AddSingleFileDocument_SingleStep3Request, AddSingleFileDocument_SingleStep3Response> __Method_AddSingleFileDocument_SingleStep3 = __Unary<AddSingleFileDocument_SingleStep3Request, AddSingleFileDocument_SingleStep3Response>("AddSingleFileDocument_SingleStep3");
    /// <summary>
    /// CheckOut and CheckOutMultiple are told apart on the wire only by their name strings;
    /// whatever separates a single from a multiple request lives in the message types.
    /// </summary>
    static readonly grpc::Method<CheckOutRequest, CheckOutResponse> __Method_CheckOut = __Unary<CheckOutRequest, CheckOutResponse>("CheckOut");
    static readonly grpc::Method<CheckOutMultipleRequest, CheckOutMultipleResponse> __Method_CheckOutMultiple = __Unary<CheckOutMultipleRequest, CheckOutMultipleResponse>("CheckOutMultiple");
    static readonly grpc::Method<CheckInRequest, CheckInResponse> __Method_CheckIn = __Unary<CheckInRequest, CheckInResponse>("CheckIn");
    static readonly grpc::Method<CheckInMultipleRequest, CheckInMultipleResponse> __Method_CheckInMultiple = __Unary<CheckInMultipleRequest, CheckInMultipleResponse>("CheckInMultiple");
    static readonly grpc::Method<UndoCheckoutRequest, UndoCheckoutResponse> __Method_UndoCheckout = __Unary<UndoCheckoutRequest, UndoCheckoutResponse>("UndoCheckout");
    static readonly grpc::Method<UndoCheckoutMultipleRequest, UndoCheckoutMultipleResponse> __Method_UndoCheckoutMultiple = __Unary<UndoCheckoutMultipleRequest, UndoCheckoutMultipleResponse>("UndoCheckoutMultiple");
    /// <summary>
    /// Like every descriptor, a static readonly field: built once when the class is initialised and
    /// then shared by all threads and calls, which is possible because a Method object is not
    /// changed after construction.
    /// </summary>
    static readonly grpc::Method<GetPropertiesRequest, GetPropertiesResponse> __Method_GetProperties = __Unary<GetPropertiesRequest, GetPropertiesResponse>("GetProperties");
    static readonly grpc::Method<GetPropertiesOfMultipleObjectsRequest, GetPropertiesOfMultipleObjectsResponse> __Method_GetPropertiesOfMultipleObjects = __Unary<GetPropertiesOfMultipleObjectsRequest, GetPropertiesOfMultipleObjectsResponse>("GetPropertiesOfMultipleObjects");
    /// <summary>
    /// A new call needs three edits kept in step: both type names and the name string in one line
    /// like this, plus a base handler with the same types; the compiler does not check the string
    /// against the types.
    /// </summary>
    static readonly grpc::Method<SetPropertiesMultipleRequest, SetPropertiesMultipleResponse> __Method_SetPropertiesMultiple = __Unary<SetPropertiesMultipleRequest, SetPropertiesMultipleResponse>("SetPropertiesMultiple");
    static readonly grpc::Method<UpdatePropertyRequest, UpdatePropertyResponse> __Method_UpdateProperty = __Unary<UpdatePropertyRequest, UpdatePropertyResponse>("UpdateProperty");
    static readonly grpc::Method<RemovePropertyRequest, RemovePropertyResponse> __Method_RemoveProperty = __Unary<RemovePropertyRequest, RemovePropertyResponse>("RemoveProperty");
    static readonly grpc::Method<SetObjectLevelPropertyRequest, SetObjectLevelPropertyResponse> __Method_SetObjectLevelProperty = __Unary<SetObjectLevelPropertyRequest, SetObjectLevelPropertyResponse>("SetObjectLevelProperty");
    static readonly grpc::Method<UpdateObjectModificationInfoRequest, UpdateObjectModificationInfoResponse> __Method_UpdateObjectModificationInfo = __Unary<UpdateObjectModificationInfoRequest, UpdateObjectModificationInfoResponse>("UpdateObjectModificationInfo");
    static readonly grpc::Method<SetFavoritesMultipleRequest, SetFavoritesMultipleResponse> __Method_SetFavoritesMultiple = __Unary<SetFavoritesMultipleRequest, SetFavoritesMultipleResponse>("SetFavoritesMultiple");
    /// <summary>
    /// Two descriptors that named the same message type would share one marshaller instance from
    /// the cache; sharing is harmless because the marshaller keeps no per-call state.
    /// </summary>
    static readonly grpc::Method<GetObjectInfoRequest, GetObjectInfoResponse> __Method_GetObjectInfo = __Unary<GetObjectInfoRequest, GetObjectInfoResponse>("GetObjectInfo");
    static readonly grpc::Method<CheckAccessRequest, CheckAccessResponse> __Method_CheckAccess = __Unary<CheckAccessRequest, CheckAccessResponse>("CheckAccess");
    static readonly grpc::Method<GetSecurityRequest, GetSecurityResponse> __Method_GetSecurity = __Unary<GetSecurityRequest, GetSecurityResponse>("GetSecurity");
    static readonly grpc::Method<GetSecurityOfMultipleObjectsRequest, GetSecurityOfMultipleObjectsResponse> __Method_GetSecurityOfMultipleObjects = __Unary<GetSecurityOfMultipleObjectsRequest, GetSecurityOfMultipleObjectsResponse>("GetSecurityOfMultipleObjects");
    /// <summary>
    /// Each name string must equal the server's method name character for character; a typo here
    /// compiles and is answered by the server as an unknown method.
    /// </summary>
    static readonly grpc::Method<ChangeSecurityRequest, ChangeSecurityResponse> __Method_ChangeSecurity = __Unary<ChangeSecurityRequest, ChangeSecurityResponse>("ChangeSecurity");
    static readonly grpc::Method<AddObjectFileRequest, AddObjectFileResponse> __Method_AddObjectFile = __Unary<AddObjectFileRequest, AddObjectFileResponse>("AddObjectFile");
    static readonly grpc::Method<RemoveObjectFileRequest, RemoveObjectFileResponse> __Method_RemoveObjectFile = __Unary<RemoveObjectFileRequest, RemoveObjectFileResponse>("RemoveObjectFile");
    static readonly grpc::Method<RenameObjectFileRequest, RenameObjectFileResponse> __Method_RenameObjectFile = __Unary<RenameObjectFileRequest, RenameObjectFileResponse>("RenameObjectFile");
    static readonly grpc::Method<GetObjectFilesRequest, GetObjectFilesResponse> __Method_GetObjectFiles = __Unary<GetObjectFilesRequest, GetObjectFilesResponse>("GetObjectFiles");
    /// <summary>
    /// UploadFile and UploadFileCommit follow the same pairing as the temp-file calls: two
    /// independent descriptors, each with its own request and response type.
    /// </summary>
    static readonly grpc::Method<UploadFileRequest, UploadFileResponse> __Method_UploadFile = __Unary<UploadFileRequest, UploadFileResponse>("UploadFile");
    static readonly grpc::Method<UploadFileCommitRequest, UploadFileCommitResponse> __Method_UploadFileCommit = __Unary<UploadFileCommitRequest, UploadFileCommitResponse>("UploadFileCommit");
    static readonly grpc::Method<GetFileSizeRequest, GetFileSizeResponse> __Method_GetFileSize = __Unary<GetFileSizeRequest, GetFileSizeResponse>("GetFileSize");
    static readonly grpc::Method<GetObjectFilesForModificationInEventHandlerRequest, GetObjectFilesForModificationInEventHandlerResponse> __Method_GetObjectFilesForModificationInEventHandler = __Unary<GetObjectFilesForModificationInEventHandlerRequest, GetObjectFilesForModificationInEventHandlerResponse>("GetObjectFilesForModificationInEventHandler");
    /// <summary>
    /// RemoveObject and RemoveObjects are distinct methods with distinct message types, not one
    /// method taking a list; the trailing "s" is part of the routed name.
    /// </summary>
    static readonly grpc::Method<RemoveObjectRequest, RemoveObjectResponse> __Method_RemoveObject = __Unary<RemoveObjectRequest, RemoveObjectResponse>("RemoveObject");
    static readonly grpc::Method<RemoveObjectsRequest, RemoveObjectsResponse> __Method_RemoveObjects = __Unary<RemoveObjectsRequest, RemoveObjectsResponse>("RemoveObjects");
    static readonly grpc::Method<UndeleteObjectRequest, UndeleteObjectResponse> __Method_UndeleteObject = __Unary<UndeleteObjectRequest, UndeleteObjectResponse>("UndeleteObject");
    static readonly grpc::Method<UndeleteObjectsRequest, UndeleteObjectsResponse> __Method_UndeleteObjects = __Unary<UndeleteObjectsRequest, UndeleteObjectsResponse>("UndeleteObjects");
    /// <summary>
    /// DestroyObject, DestroyObjects and DestroyObjectVersions each have their own descriptor;
    /// choosing between them is up to the caller, since none of them refers to another.
    /// </summary>
    static readonly grpc::Method<DestroyObjectRequest, DestroyObjectResponse> __Method_DestroyObject = __Unary<DestroyObjectRequest, DestroyObjectResponse>("DestroyObject");
    static readonly grpc::Method<DestroyObjectsRequest, DestroyObjectsResponse> __Method_DestroyObjects = __Unary<DestroyObjectsRequest, DestroyObjectsResponse>("DestroyObjects");
    static readonly grpc::Method<DestroyObjectVersionsRequest, DestroyObjectVersionsResponse> __Method_DestroyObjectVersions = __Unary<DestroyObjectVersionsRequest, DestroyObjectVersionsResponse>("DestroyObjectVersions");
    static readonly grpc::Method<GetObjectHistoryRequest, GetObjectHistoryResponse> __Method_GetObjectHistory = __Unary<GetObjectHistoryRequest, GetObjectHistoryResponse>("GetObjectHistory");
    /// <summary>
    /// GetObjectHistory2 is a separate call, not an overload of GetObjectHistory: the "2" is part
    /// of the name string, so the server routes it to its own handler.
    /// </summary>
    static readonly grpc::Method<GetObjectHistory2Request, GetObjectHistory2Response> __Method_GetObjectHistory2 = __Unary<GetObjectHistory2Request, GetObjectHistory2Response>("GetObjectHistory2");
    static readonly grpc::Method<GetLatestObjectVersionRequest, GetLatestObjectVersionResponse> __Method_GetLatestObjectVersion = __Unary<GetLatestObjectVersionRequest, GetLatestObjectVersionResponse>("GetLatestObjectVersion");
    static readonly grpc::Method<GetLatestFileVersionRequest, GetLatestFileVersionResponse> __Method_GetLatestFileVersion = __Unary<GetLatestFileVersionRequest, GetLatestFileVersionResponse>("GetLatestFileVersion");
    static readonly grpc::Method<AddVersionTagRequest, AddVersionTagResponse> __Method_AddVersionTag = __Unary<AddVersionTagRequest, AddVersionTagResponse>("AddVersionTag");
    static readonly grpc::Method<ModifyVersionTagsRequest, ModifyVersionTagsResponse> __Method_ModifyVersionTags = __Unary<ModifyVersionTagsRequest, ModifyVersionTagsResponse>("ModifyVersionTags");
    static readonly grpc::Method<RollbackRequest, RollbackResponse> __Method_Rollback = __Unary<RollbackRequest, RollbackResponse>("Rollback");
    static readonly grpc::Method<GetVersionCommentHistoryRequest, GetVersionCommentHistoryResponse> __Method_GetVersionCommentHistory = __Unary<GetVersionCommentHistoryRequest, GetVersionCommentHistoryResponse>("GetVersionCommentHistory");
    static readonly grpc::Method<GetLatestVersionCommentOfMultipleObjectsRequest, GetLatestVersionCommentOfMultipleObjectsResponse> __Method_GetLatestVersionCommentOfMultipleObjects = __Unary<GetLatestVersionCommentOfMultipleObjectsRequest, GetLatestVersionCommentOfMultipleObjectsResponse>("GetLatestVersionCommentOfMultipleObjects");
    static readonly grpc::Method<GetWorkflowsForClientRequest, GetWorkflowsForClientResponse> __Method_GetWorkflowsForClient = __Unary<GetWorkflowsForClientRequest, GetWorkflowsForClientResponse>("GetWorkflowsForClient");
    static readonly grpc::Method<GetDocEventSubscriptionsRequest, GetDocEventSubscriptionsResponse> __Method_GetDocEventSubscriptions = __Unary<GetDocEventSubscriptionsRequest, GetDocEventSubscriptionsResponse>("GetDocEventSubscriptions");
    static readonly grpc::Method<SetDocEventSubscriptionsRequest, SetDocEventSubscriptionsResponse> __Method_SetDocEventSubscriptions = __Unary<SetDocEventSubscriptionsRequest, SetDocEventSubscriptionsResponse>("SetDocEventSubscriptions");
    /// <summary>
    /// Names such as "GetObjectGUID" and "GetObjIDByGUID" must keep their exact casing, because the
    /// full method name is compared case-sensitively.
    /// </summary>
    static readonly grpc::Method<GetObjectGUIDRequest, GetObjectGUIDResponse> __Method_GetObjectGUID = __Unary<GetObjectGUIDRequest, GetObjectGUIDResponse>("GetObjectGUID");
    static readonly grpc::Method<SetObjectGUIDRequest, SetObjectGUIDResponse> __Method_SetObjectGUID = __Unary<SetObjectGUIDRequest, SetObjectGUIDResponse>("SetObjectGUID");
    static readonly grpc::Method<GetObjIDByGUIDRequest, GetObjIDByGUIDResponse> __Method_GetObjIDByGUID = __Unary<GetObjIDByGUIDRequest, GetObjIDByGUIDResponse>("GetObjIDByGUID");
    static readonly grpc::Method<PrepareFileRequest, PrepareFileResponse> __Method_PrepareFile = __Unary<PrepareFileRequest, PrepareFileResponse>("PrepareFile");
    /// <summary>
    /// DownloadFile_Begin sits far from DownloadFile_ReadBlock and DownloadFile_Stop in this list;
    /// a descriptor's position has no effect on routing, only its place after __ServiceName
    /// matters.
    /// </summary>
    static readonly grpc::Method<DownloadFile_BeginRequest, DownloadFile_BeginResponse> __Method_DownloadFile_Begin = __Unary<DownloadFile_BeginRequest, DownloadFile_BeginResponse>("DownloadFile_Begin");
    static readonly grpc::Method<ConvertToPDFRequest, ConvertToPDFResponse> __Method_ConvertToPDF = __Unary<ConvertToPDFRequest, ConvertToPDFResponse>("ConvertToPDF");
    static readonly grpc::Method<AddStubObjectRequest, AddStubObjectResponse> __Method_AddStubObject = __Unary<AddStubObjectRequest, AddStubObjectResponse>("AddStubObject");
    static readonly grpc::Method<ResolveConflictRequest, ResolveConflictResponse> __Method_ResolveConflict = __Unary<ResolveConflictRequest, ResolveConflictResponse>("ResolveConflict");
    static readonly grpc::Method<GetRemoteRelationshipSourceInfoRequest, GetRemoteRelationshipSourceInfoResponse> __Method_GetRemoteRelationshipSourceInfo = __Unary<GetRemoteRelationshipSourceInfoRequest, GetRemoteRelationshipSourceInfoResponse>("GetRemoteRelationshipSourceInfo");
    static readonly grpc::Method<GetRemoteRelationshipTargetInfoRequest, GetRemoteRelationshipTargetInfoResponse> __Method_GetRemoteRelationshipTargetInfo = __Unary<GetRemoteRelationshipTargetInfoRequest, GetRemoteRelationshipTargetInfoResponse>("GetRemoteRelationshipTargetInfo");
    static readonly grpc::Method<GetObjectInfoAndPropertiesRequest, GetObjectInfoAndPropertiesResponse> __Method_GetObjectInfoAndProperties = __Unary<GetObjectInfoAndPropertiesRequest, GetObjectInfoAndPropertiesResponse>("GetObjectInfoAndProperties");
    static readonly grpc::Method<GetObjectVersionAndPropertiesOfMultipleObjectsRequest, GetObjectVersionAndPropertiesOfMultipleObjectsResponse> __Method_GetObjectVersionAndPropertiesOfMultipleObjects = __Unary<GetObjectVersionAndPropertiesOfMultipleObjectsRequest, GetObjectVersionAndPropertiesOfMultipleObjectsResponse>("GetObjectVersionAndPropertiesOfMultipleObjects");
    static readonly grpc::Method<UpdateMetadataInFileRequest, UpdateMetadataInFileResponse> __Method_UpdateMetadataInFile = __Unary<UpdateMetadataInFileRequest, UpdateMetadataInFileResponse>("UpdateMetadataInFile");
    static readonly grpc::Method<GetRelationshipsForObjectRequest, GetRelationshipsForObjectResponse> __Method_GetRelationshipsForObject = __Unary<GetRelationshipsForObjectRequest, GetRelationshipsForObjectResponse>("GetRelationshipsForObject");
    static readonly grpc::Method<PromoteUnmanagedObjectRequest, PromoteUnmanagedObjectResponse> __Method_PromoteUnmanagedObject = __Unary<PromoteUnmanagedObjectRequest, PromoteUnmanagedObjectResponse>("PromoteUnmanagedObject");
    /// <summary>
    /// As with the other download calls, nothing here ties a DownloadFile_Stop call to an earlier
    /// DownloadFile_Begin; any link between them travels inside the messages.
    /// </summary>
    static readonly grpc::Method<DownloadFile_StopRequest, DownloadFile_StopResponse> __Method_DownloadFile_Stop = __Unary<DownloadFile_StopRequest, DownloadFile_StopResponse>("DownloadFile_Stop");
    static readonly grpc::Method<SetExternalObjectIDRequest, SetExternalObjectIDResponse> __Method_SetExternalObjectID = __Unary<SetExternalObjectIDRequest, SetExternalObjectIDResponse>("SetExternalObjectID");
    static readonly grpc::Method<GetAutomaticMetadataRequest, GetAutomaticMetadataResponse> __Method_GetAutomaticMetadata = __Unary<GetAutomaticMetadataRequest, GetAutomaticMetadataResponse>("GetAutomaticMetadata");
    /// <summary>
    /// DownloadFile, DownloadFileWithDownloadID and DownloadFileWithDownloadKey are three names and
    /// three pairs of message types; the server tells them apart only by name.
    /// </summary>
    static readonly grpc::Method<DownloadFileRequest, DownloadFileResponse> __Method_DownloadFile = __Unary<DownloadFileRequest, DownloadFileResponse>("DownloadFile");
    static readonly grpc::Method<GetTextContentForTemporaryFileRequest, GetTextContentForTemporaryFileResponse> __Method_GetTextContentForTemporaryFile = __Unary<GetTextContentForTemporaryFileRequest, GetTextContentForTemporaryFileResponse>("GetTextContentForTemporaryFile");
    static readonly grpc::Method<GetIdentitiesAndViewsOfMultipleUnmanagedReducedItemsRequest, GetIdentitiesAndViewsOfMultipleUnmanagedReducedItemsResponse> __Method_GetIdentitiesAndViewsOfMultipleUnmanagedReducedItems = __Unary<GetIdentitiesAndViewsOfMultipleUnmanagedReducedItemsRequest, GetIdentitiesAndViewsOfMultipleUnmanagedReducedItemsResponse>("GetIdentitiesAndViewsOfMultipleUnmanagedReducedItems");
    static readonly grpc::Method<ResolveManagedIDOfPromotedObjectRequest, ResolveManagedIDOfPromotedObjectResponse> __Method_ResolveManagedIDOfPromotedObject = __Unary<ResolveManagedIDOfPromotedObjectRequest, ResolveManagedIDOfPromotedObjectResponse>("ResolveManagedIDOfPromotedObject");
    static readonly grpc::Method<DemoteObjectsRequest, DemoteObjectsResponse> __Method_DemoteObjects = __Unary<DemoteObjectsRequest, DemoteObjectsResponse>("DemoteObjects");
    static readonly grpc::Method<DownloadFileWithDownloadIDRequest, DownloadFileWithDownloadIDResponse> __Method_DownloadFileWithDownloadID = __Unary<DownloadFileWithDownloadIDRequest, DownloadFileWithDownloadIDResponse>("DownloadFileWithDownloadID");
    static readonly grpc::Method<GetMultipleWorkflowStatesAndTransitionsWithRightsCheckRequest, GetMultipleWorkflowStatesAndTransitionsWithRightsCheckResponse> __Method_GetMultipleWorkflowStatesAndTransitionsWithRightsCheck = __Unary<GetMultipleWorkflowStatesAndTransitionsWithRightsCheckRequest, GetMultipleWorkflowStatesAndTransitionsWithRightsCheckResponse>("GetMultipleWorkflowStatesAndTransitionsWithRightsCheck");
    static readonly grpc::Method<GetMultipleWorkflowStatesAndTransitionsRequest, GetMultipleWorkflowStatesAndTransitionsResponse> __Method_GetMultipleWorkflowStatesAndTransitions = __Unary<GetMultipleWorkflowStatesAndTransitionsRequest, GetMultipleWorkflowStatesAndTransitionsResponse>("GetMultipleWorkflowStatesAndTransitions");
    /// <summary>
    /// Keeps the type names GetFileDownloadUrlRequest and GetFileDownloadUrlResponse, while the
    /// later "GetFileDownloadUrl2" call uses types ending in "2".
    /// </summary>
    static readonly grpc::Method<GetFileDownloadUrlRequest, GetFileDownloadUrlResponse> __Method_GetFileDownloadUrl = __Unary<GetFileDownloadUrlRequest, GetFileDownloadUrlResponse>("GetFileDownloadUrl");
    static readonly grpc::Method<DownloadFileWithDownloadKeyRequest, DownloadFileWithDownloadKeyResponse> __Method_DownloadFileWithDownloadKey = __Unary<DownloadFileWithDownloadKeyRequest, DownloadFileWithDownloadKeyResponse>("DownloadFileWithDownloadKey");
    static readonly grpc::Method<FollowObjectRequest, FollowObjectResponse> __Method_FollowObject = __Unary<FollowObjectRequest, FollowObjectResponse>("FollowObject");
    static readonly grpc::Method<GetTextContentForFileRequest, GetTextContentForFileResponse> __Method_GetTextContentForFile = __Unary<GetTextContentForFileRequest, GetTextContentForFileResponse>("GetTextContentForFile");
    static readonly grpc::Method<MigrateObjectRequest, MigrateObjectResponse> __Method_MigrateObject = __Unary<MigrateObjectRequest, MigrateObjectResponse>("MigrateObject");
    static readonly grpc::Method<GetTemplateObjectsForObjectTypeRequest, GetTemplateObjectsForObjectTypeResponse> __Method_GetTemplateObjectsForObjectType = __Unary<GetTemplateObjectsForObjectTypeRequest, GetTemplateObjectsForObjectTypeResponse>("GetTemplateObjectsForObjectType");
    static readonly grpc::Method<DetectTextLanguageRequest, DetectTextLanguageResponse> __Method_DetectTextLanguage = __Unary<DetectTextLanguageRequest, DetectTextLanguageResponse>("DetectTextLanguage");
    static readonly grpc::Method<GetObjectDataOfMultipleObjectsRequest, GetObjectDataOfMultipleObjectsResponse> __Method_GetObjectDataOfMultipleObjects = __Unary<GetObjectDataOfMultipleObjectsRequest, GetObjectDataOfMultipleObjectsResponse>("GetObjectDataOfMultipleObjects");
    static readonly grpc::Method<FindFileDuplicatesRequest, FindFileDuplicatesResponse> __Method_FindFileDuplicates = __Unary<FindFileDuplicatesRequest, FindFileDuplicatesResponse>("FindFileDuplicates");
    static readonly grpc::Method<FindFilesByChecksumRequest, FindFilesByChecksumResponse> __Method_FindFilesByChecksum = __Unary<FindFilesByChecksumRequest, FindFilesByChecksumResponse>("FindFilesByChecksum");
    static readonly grpc::Method<RemoveFromRecentlyAccessedRequest, RemoveFromRecentlyAccessedResponse> __Method_RemoveFromRecentlyAccessed = __Unary<RemoveFromRecentlyAccessedRequest, RemoveFromRecentlyAccessedResponse>("RemoveFromRecentlyAccessed");
    static readonly grpc::Method<GetDocumentComparisonUrlRequest, GetDocumentComparisonUrlResponse> __Method_GetDocumentComparisonUrl = __Unary<GetDocumentComparisonUrlRequest, GetDocumentComparisonUrlResponse>("GetDocumentComparisonUrl");
    static readonly grpc::Method<GetDocumentComparisonWithTempFileUrlRequest, GetDocumentComparisonWithTempFileUrlResponse> __Method_GetDocumentComparisonWithTempFileUrl = __Unary<GetDocumentComparisonWithTempFileUrlRequest, GetDocumentComparisonWithTempFileUrlResponse>("GetDocumentComparisonWithTempFileUrl");
    static readonly grpc::Method<GetDocumentComparisonEnabledRequest, GetDocumentComparisonEnabledResponse> __Method_GetDocumentComparisonEnabled = __Unary<GetDocumentComparisonEnabledRequest, GetDocumentComparisonEnabledResponse>("GetDocumentComparisonEnabled");
    static readonly grpc::Method<GetPromotedObjectsRequest, GetPromotedObjectsResponse> __Method_GetPromotedObjects = __Unary<GetPromotedObjectsRequest, GetPromotedObjectsResponse>("GetPromotedObjects");
    static readonly grpc::Method<HasFileDuplicatesRequest, HasFileDuplicatesResponse> __Method_HasFileDuplicates = __Unary<HasFileDuplicatesRequest, HasFileDuplicatesResponse>("HasFileDuplicates");
    static readonly grpc::Method<AddObjectWithFilesRequest, AddObjectWithFilesResponse> __Method_AddObjectWithFiles = __Unary<AddObjectWithFilesRequest, AddObjectWithFilesResponse>("AddObjectWithFiles");
    static readonly grpc::Method<FindFileDuplicatesOfObjVerRequest, FindFileDuplicatesOfObjVerResponse> __Method_FindFileDuplicatesOfObjVer = __Unary<FindFileDuplicatesOfObjVerRequest, FindFileDuplicatesOfObjVerResponse>("FindFileDuplicatesOfObjVer");
    static readonly grpc::Method<CopyConflictObjectAsNewVersionToBaseObjectRequest, CopyConflictObjectAsNewVersionToBaseObjectResponse> __Method_CopyConflictObjectAsNewVersionToBaseObject = __Unary<CopyConflictObjectAsNewVersionToBaseObjectRequest, CopyConflictObjectAsNewVersionToBaseObjectResponse>("CopyConflictObjectAsNewVersionToBaseObject");
    static readonly grpc::Method<FindVaultDuplicatesRequest, FindVaultDuplicatesResponse> __Method_FindVaultDuplicates = __Unary<FindVaultDuplicatesRequest, FindVaultDuplicatesResponse>("FindVaultDuplicates");
    /// <summary>
    /// SetProperties, SetPropertiesMultiple and SetPropertiesWithMetadata are three separate
    /// methods; a client must pick the descriptor whose request type it actually fills.
    /// </summary>
    static readonly grpc::Method<SetPropertiesRequest, SetPropertiesResponse> __Method_SetProperties = __Unary<SetPropertiesRequest, SetPropertiesResponse>("SetProperties");
    static readonly grpc::Method<MigrateObjectsRequest, MigrateObjectsResponse> __Method_MigrateObjects = __Unary<MigrateObjectsRequest, MigrateObjectsResponse>("MigrateObjects");
    static readonly grpc::Method<FindEmailDuplicatesRequest, FindEmailDuplicatesResponse> __Method_FindEmailDuplicates = __Unary<FindEmailDuplicatesRequest, FindEmailDuplicatesResponse>("FindEmailDuplicates");
    static readonly grpc::Method<GetTemplatesRequest, GetTemplatesResponse> __Method_GetTemplates = __Unary<GetTemplatesRequest, GetTemplatesResponse>("GetTemplates");
    static readonly grpc::Method<GetEffectivePermissionsRequest, GetEffectivePermissionsResponse> __Method_GetEffectivePermissions = __Unary<GetEffectivePermissionsRequest, GetEffectivePermissionsResponse>("GetEffectivePermissions");
    /// <summary>
    /// The suffix sits after "Request" and "Response" in these type names but after the call name
    /// in the string; type names never reach the wire, so only "GetFileDownloadUrl2" has to match
    /// the server.
    /// </summary>
    static readonly grpc::Method<GetFileDownloadUrlRequest2, GetFileDownloadUrlResponse2> __Method_GetFileDownloadUrl2 = __Unary<GetFileDownloadUrlRequest2, GetFileDownloadUrlResponse2>("GetFileDownloadUrl2");
    static readonly grpc::Method<UploadExistingFilesRequest, UploadExistingFilesResponse> __Method_UploadExistingFiles = __Unary<UploadExistingFilesRequest, UploadExistingFilesResponse>("UploadExistingFiles");
    static readonly grpc::Method<GetExternalEditingDetailsRequest, GetExternalEditingDetailsResponse> __Method_GetExternalEditingDetails = __Unary<GetExternalEditingDetailsRequest, GetExternalEditingDetailsResponse>("GetExternalEditingDetails");
    static readonly grpc::Method<RelayMasterStorageOperationsRequest, RelayMasterStorageOperationsResponse> __Method_RelayMasterStorageOperations = __Unary<RelayMasterStorageOperationsRequest, RelayMasterStorageOperationsResponse>("RelayMasterStorageOperations");
    static readonly grpc::Method<GetWorkflowStateHistoryRequest, GetWorkflowStateHistoryResponse> __Method_GetWorkflowStateHistory = __Unary<GetWorkflowStateHistoryRequest, GetWorkflowStateHistoryResponse>("GetWorkflowStateHistory");
    static readonly grpc::Method<GetWorkflowStatesRequest, GetWorkflowStatesResponse> __Method_GetWorkflowStates = __Unary<GetWorkflowStatesRequest, GetWorkflowStatesResponse>("GetWorkflowStates");
    static readonly grpc::Method<GetWorkflowStatesAndTransitionsRequest, GetWorkflowStatesAndTransitionsResponse> __Method_GetWorkflowStatesAndTransitions = __Unary<GetWorkflowStatesAndTransitionsRequest, GetWorkflowStatesAndTransitionsResponse>("GetWorkflowStatesAndTransitions");
    /// <summary>
    /// CheckInExternalChanges is independent of CheckIn and CheckInMultiple; each has its own
    /// request and response types and handler.
    /// </summary>
    static readonly grpc::Method<CheckInExternalChangesRequest, CheckInExternalChangesResponse> __Method_CheckInExternalChanges = __Unary<CheckInExternalChangesRequest, CheckInExternalChangesResponse>("CheckInExternalChanges");
    static readonly grpc::Method<GetPropertyValueWithMetadataRequest, GetPropertyValueWithMetadataResponse> __Method_GetPropertyValueWithMetadata = __Unary<GetPropertyValueWithMetadataRequest, GetPropertyValueWithMetadataResponse>("GetPropertyValueWithMetadata");
    static readonly grpc::Method<GetObjectInfoAndPropertiesWithMetadataRequest, GetObjectInfoAndPropertiesWithMetadataResponse> __Method_GetObjectInfoAndPropertiesWithMetadata = __Unary<GetObjectInfoAndPropertiesWithMetadataRequest, GetObjectInfoAndPropertiesWithMetadataResponse>("GetObjectInfoAndPropertiesWithMetadata");
    static readonly grpc::Method<AddOrUpdateExternalObjectRequest, AddOrUpdateExternalObjectResponse> __Method_AddOrUpdateExternalObject = __Unary<AddOrUpdateExternalObjectRequest, AddOrUpdateExternalObjectResponse>("AddOrUpdateExternalObject");
    static readonly grpc::Method<SetPropertiesWithMetadataRequest, SetPropertiesWithMetadataResponse> __Method_SetPropertiesWithMetadata = __Unary<SetPropertiesWithMetadataRequest, SetPropertiesWithMetadataResponse>("SetPropertiesWithMetadata");
    /// <summary>
    /// Last of the 119 descriptors; each one has exactly one base handler of the same name below.
    /// </summary>
    static readonly grpc::Method<SetPropertyValueMetadataRequest, SetPropertyValueMetadataResponse> __Method_SetPropertyValueMetadata = __Unary<SetPropertyValueMetadataRequest, SetPropertyValueMetadataResponse>("SetPropertyValueMetadata");

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Reads entry 4, the fifth service, of the file descriptor held by
      // CyvirelInterfacesServicesGenerated3Reflection. The index is positional, so adding or
      // reordering services in that descriptor silently yields a different service; the
      // descriptors above do not depend on this property.
      get { return global::CyviRel.CyvirelInterfacesServicesGenerated3Reflection.Descriptor.Services[4]; }
    }

    /// <summary>Base class for server-side implementations of IRPCObjectOperations; each call answers Unimplemented until overridden.</summary>
    [grpc::BindServiceMethod(typeof(IRPCObjectOperations), "BindService")]
    public abstract partial class IRPCObjectOperationsBase
    {
      /// <summary>
      /// Handlers have the shape of UnaryServerMethod&lt;TRequest, TResponse&gt;: request and
      /// ServerCallContext in, Task of the response out. The throw happens synchronously, before
      /// any Task exists, and the gRPC server reports it to the caller as status Unimplemented.
      /// </summary>
      public virtual tasks::Task<DownloadFile_ReadBlockResponse> DownloadFile_ReadBlock(DownloadFile_ReadBlockRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<UploadTempFileResponse> UploadTempFile(UploadTempFileRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetStateTransitionSignatureSettingsResponse> GetStateTransitionSignatureSettings(GetStateTransitionSignatureSettingsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<RemoveUploadSessionResponse> RemoveUploadSession(RemoveUploadSessionRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<UploadTempFileCommitResponse> UploadTempFileCommit(UploadTempFileCommitRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      /// <summary>
      /// An override that returns a Task completing with a response sends that response; one that
      /// throws an RpcException with another status sends that status instead.
      /// </summary>
      public virtual tasks::Task<AddObjectResponse> AddObject(AddObjectRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<AddSingleFileDocument_SingleStepResponse> AddSingleFileDocument_SingleStep(AddSingleFileDocument_SingleStepRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<AddSingleFileDocument_SingleStep2Response> AddSingleFileDocument_SingleStep2(AddSingleFileDocument_SingleStep2Request request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<AddSingleFileDocument_SingleStep3Response> AddSingleFileDocument_SingleStep3(AddSingleFileDocument_SingleStep3Request request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      /// <summary>
      /// The context carries the call's deadline, cancellation token and request headers; the
      /// default handlers ignore both arguments.
      /// </summary>
      public virtual tasks::Task<CheckOutResponse> CheckOut(CheckOutRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<CheckOutMultipleResponse> CheckOutMultiple(CheckOutMultipleRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      /// <summary>
      /// Handler names and parameter types match their descriptors one for one, which is what lets
      /// a handler be bound to a descriptor as a UnaryServerMethod delegate.
      /// </summary>
      public virtual tasks::Task<CheckInResponse> CheckIn(CheckInRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<CheckInMultipleResponse> CheckInMultiple(CheckInMultipleRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<UndoCheckoutResponse> UndoCheckout(UndoCheckoutRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<UndoCheckoutMultipleResponse> UndoCheckoutMultiple(UndoCheckoutMultipleRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      /// <summary>
      /// Virtual rather than abstract, so a subclass compiles while overriding only a few of these
      /// handlers; the others stay callable and answer Unimplemented.
      /// </summary>
      public virtual tasks::Task<GetPropertiesResponse> GetProperties(GetPropertiesRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetPropertiesOfMultipleObjectsResponse> GetPropertiesOfMultipleObjects(GetPropertiesOfMultipleObjectsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<SetPropertiesMultipleResponse> SetPropertiesMultiple(SetPropertiesMultipleRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<UpdatePropertyResponse> UpdateProperty(UpdatePropertyRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<RemovePropertyResponse> RemoveProperty(RemovePropertyRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<SetObjectLevelPropertyResponse> SetObjectLevelProperty(SetObjectLevelPropertyRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<UpdateObjectModificationInfoResponse> UpdateObjectModificationInfo(UpdateObjectModificationInfoRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<SetFavoritesMultipleResponse> SetFavoritesMultiple(SetFavoritesMultipleRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetObjectInfoResponse> GetObjectInfo(GetObjectInfoRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<CheckAccessResponse> CheckAccess(CheckAccessRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetSecurityResponse> GetSecurity(GetSecurityRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetSecurityOfMultipleObjectsResponse> GetSecurityOfMultipleObjects(GetSecurityOfMultipleObjectsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<ChangeSecurityResponse> ChangeSecurity(ChangeSecurityRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<AddObjectFileResponse> AddObjectFile(AddObjectFileRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<RemoveObjectFileResponse> RemoveObjectFile(RemoveObjectFileRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<RenameObjectFileResponse> RenameObjectFile(RenameObjectFileRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetObjectFilesResponse> GetObjectFiles(GetObjectFilesRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<UploadFileResponse> UploadFile(UploadFileRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<UploadFileCommitResponse> UploadFileCommit(UploadFileCommitRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetFileSizeResponse> GetFileSize(GetFileSizeRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetObjectFilesForModificationInEventHandlerResponse> GetObjectFilesForModificationInEventHandler(GetObjectFilesForModificationInEventHandlerRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<RemoveObjectResponse> RemoveObject(RemoveObjectRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<RemoveObjectsResponse> RemoveObjects(RemoveObjectsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<UndeleteObjectResponse> UndeleteObject(UndeleteObjectRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<UndeleteObjectsResponse> UndeleteObjects(UndeleteObjectsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      /// <summary>
      /// The server side of destructive calls such as DestroyObject runs only code a subclass
      /// supplies; the base itself changes nothing.
      /// </summary>
      public virtual tasks::Task<DestroyObjectResponse> DestroyObject(DestroyObjectRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<DestroyObjectsResponse> DestroyObjects(DestroyObjectsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<DestroyObjectVersionsResponse> DestroyObjectVersions(DestroyObjectVersionsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetObjectHistoryResponse> GetObjectHistory(GetObjectHistoryRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetObjectHistory2Response> GetObjectHistory2(GetObjectHistory2Request request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetLatestObjectVersionResponse> GetLatestObjectVersion(GetLatestObjectVersionRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetLatestFileVersionResponse> GetLatestFileVersion(GetLatestFileVersionRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<AddVersionTagResponse> AddVersionTag(AddVersionTagRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<ModifyVersionTagsResponse> ModifyVersionTags(ModifyVersionTagsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<RollbackResponse> Rollback(RollbackRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetVersionCommentHistoryResponse> GetVersionCommentHistory(GetVersionCommentHistoryRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetLatestVersionCommentOfMultipleObjectsResponse> GetLatestVersionCommentOfMultipleObjects(GetLatestVersionCommentOfMultipleObjectsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetWorkflowsForClientResponse> GetWorkflowsForClient(GetWorkflowsForClientRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetDocEventSubscriptionsResponse> GetDocEventSubscriptions(GetDocEventSubscriptionsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<SetDocEventSubscriptionsResponse> SetDocEventSubscriptions(SetDocEventSubscriptionsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetObjectGUIDResponse> GetObjectGUID(GetObjectGUIDRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<SetObjectGUIDResponse> SetObjectGUID(SetObjectGUIDRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetObjIDByGUIDResponse> GetObjIDByGUID(GetObjIDByGUIDRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<PrepareFileResponse> PrepareFile(PrepareFileRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<DownloadFile_BeginResponse> DownloadFile_Begin(DownloadFile_BeginRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<ConvertToPDFResponse> ConvertToPDF(ConvertToPDFRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<AddStubObjectResponse> AddStubObject(AddStubObjectRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<ResolveConflictResponse> ResolveConflict(ResolveConflictRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetRemoteRelationshipSourceInfoResponse> GetRemoteRelationshipSourceInfo(GetRemoteRelationshipSourceInfoRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetRemoteRelationshipTargetInfoResponse> GetRemoteRelationshipTargetInfo(GetRemoteRelationshipTargetInfoRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetObjectInfoAndPropertiesResponse> GetObjectInfoAndProperties(GetObjectInfoAndPropertiesRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetObjectVersionAndPropertiesOfMultipleObjectsResponse> GetObjectVersionAndPropertiesOfMultipleObjects(GetObjectVersionAndPropertiesOfMultipleObjectsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<UpdateMetadataInFileResponse> UpdateMetadataInFile(UpdateMetadataInFileRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetRelationshipsForObjectResponse> GetRelationshipsForObject(GetRelationshipsForObjectRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<PromoteUnmanagedObjectResponse> PromoteUnmanagedObject(PromoteUnmanagedObjectRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<DownloadFile_StopResponse> DownloadFile_Stop(DownloadFile_StopRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<SetExternalObjectIDResponse> SetExternalObjectID(SetExternalObjectIDRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetAutomaticMetadataResponse> GetAutomaticMetadata(GetAutomaticMetadataRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      /// <summary>
      /// DownloadFile has its own handler, separate from DownloadFile_Begin, DownloadFile_ReadBlock
      /// and DownloadFile_Stop, matching the separate descriptors.
      /// </summary>
      public virtual tasks::Task<DownloadFileResponse> DownloadFile(DownloadFileRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetTextContentForTemporaryFileResponse> GetTextContentForTemporaryFile(GetTextContentForTemporaryFileRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetIdentitiesAndViewsOfMultipleUnmanagedReducedItemsResponse> GetIdentitiesAndViewsOfMultipleUnmanagedReducedItems(GetIdentitiesAndViewsOfMultipleUnmanagedReducedItemsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<ResolveManagedIDOfPromotedObjectResponse> ResolveManagedIDOfPromotedObject(ResolveManagedIDOfPromotedObjectRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<DemoteObjectsResponse> DemoteObjects(DemoteObjectsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<DownloadFileWithDownloadIDResponse> DownloadFileWithDownloadID(DownloadFileWithDownloadIDRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetMultipleWorkflowStatesAndTransitionsWithRightsCheckResponse> GetMultipleWorkflowStatesAndTransitionsWithRightsCheck(GetMultipleWorkflowStatesAndTransitionsWithRightsCheckRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetMultipleWorkflowStatesAndTransitionsResponse> GetMultipleWorkflowStatesAndTransitions(GetMultipleWorkflowStatesAndTransitionsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetFileDownloadUrlResponse> GetFileDownloadUrl(GetFileDownloadUrlRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<DownloadFileWithDownloadKeyResponse> DownloadFileWithDownloadKey(DownloadFileWithDownloadKeyRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<FollowObjectResponse> FollowObject(FollowObjectRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetTextContentForFileResponse> GetTextContentForFile(GetTextContentForFileRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<MigrateObjectResponse> MigrateObject(MigrateObjectRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetTemplateObjectsForObjectTypeResponse> GetTemplateObjectsForObjectType(GetTemplateObjectsForObjectTypeRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<DetectTextLanguageResponse> DetectTextLanguage(DetectTextLanguageRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetObjectDataOfMultipleObjectsResponse> GetObjectDataOfMultipleObjects(GetObjectDataOfMultipleObjectsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<FindFileDuplicatesResponse> FindFileDuplicates(FindFileDuplicatesRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<FindFilesByChecksumResponse> FindFilesByChecksum(FindFilesByChecksumRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<RemoveFromRecentlyAccessedResponse> RemoveFromRecentlyAccessed(RemoveFromRecentlyAccessedRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetDocumentComparisonUrlResponse> GetDocumentComparisonUrl(GetDocumentComparisonUrlRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetDocumentComparisonWithTempFileUrlResponse> GetDocumentComparisonWithTempFileUrl(GetDocumentComparisonWithTempFileUrlRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetDocumentComparisonEnabledResponse> GetDocumentComparisonEnabled(GetDocumentComparisonEnabledRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetPromotedObjectsResponse> GetPromotedObjects(GetPromotedObjectsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<HasFileDuplicatesResponse> HasFileDuplicates(HasFileDuplicatesRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<AddObjectWithFilesResponse> AddObjectWithFiles(AddObjectWithFilesRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<FindFileDuplicatesOfObjVerResponse> FindFileDuplicatesOfObjVer(FindFileDuplicatesOfObjVerRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<CopyConflictObjectAsNewVersionToBaseObjectResponse> CopyConflictObjectAsNewVersionToBaseObject(CopyConflictObjectAsNewVersionToBaseObjectRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<FindVaultDuplicatesResponse> FindVaultDuplicates(FindVaultDuplicatesRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<SetPropertiesResponse> SetProperties(SetPropertiesRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<MigrateObjectsResponse> MigrateObjects(MigrateObjectsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<FindEmailDuplicatesResponse> FindEmailDuplicates(FindEmailDuplicatesRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetTemplatesResponse> GetTemplates(GetTemplatesRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetEffectivePermissionsResponse> GetEffectivePermissions(GetEffectivePermissionsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      /// <summary>
      /// Keeps the descriptor's type names GetFileDownloadUrlRequest2 and
      /// GetFileDownloadUrlResponse2; changing them here without the descriptor would stop the
      /// handler from matching it.
      /// </summary>
      public virtual tasks::Task<GetFileDownloadUrlResponse2> GetFileDownloadUrl2(GetFileDownloadUrlRequest2 request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<UploadExistingFilesResponse> UploadExistingFiles(UploadExistingFilesRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetExternalEditingDetailsResponse> GetExternalEditingDetails(GetExternalEditingDetailsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<RelayMasterStorageOperationsResponse> RelayMasterStorageOperations(RelayMasterStorageOperationsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetWorkflowStateHistoryResponse> GetWorkflowStateHistory(GetWorkflowStateHistoryRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetWorkflowStatesResponse> GetWorkflowStates(GetWorkflowStatesRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetWorkflowStatesAndTransitionsResponse> GetWorkflowStatesAndTransitions(GetWorkflowStatesAndTransitionsRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<CheckInExternalChangesResponse> CheckInExternalChanges(CheckInExternalChangesRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetPropertyValueWithMetadataResponse> GetPropertyValueWithMetadata(GetPropertyValueWithMetadataRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<GetObjectInfoAndPropertiesWithMetadataResponse> GetObjectInfoAndPropertiesWithMetadata(GetObjectInfoAndPropertiesWithMetadataRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<AddOrUpdateExternalObjectResponse> AddOrUpdateExternalObject(AddOrUpdateExternalObjectRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      public virtual tasks::Task<SetPropertiesWithMetadataResponse> SetPropertiesWithMetadata(SetPropertiesWithMetadataRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
      /// <summary>
      /// Last default handler. The base class declares no fields, so any state a server needs comes
      /// from the subclass that overrides these methods.
      /// </summary>
      public virtual tasks::Task<SetPropertyValueMetadataResponse> SetPropertyValueMetadata(SetPropertyValueMetadataRequest request, grpc::ServerCallContext context) { throw __Unimplemented(); }
    }

    public partial class IRPCObjectOperationsClient : grpc::ClientBase<IRPCObjectOperationsClient>
    {
      /// <summary>
      /// Client over a channel; ClientBase wraps the channel in its default CallInvoker, through
      /// which calls with these descriptors then go.
      /// </summary>
      public IRPCObjectOperationsClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>
      /// Takes a ready CallInvoker instead of a channel, for example one produced by
      /// CallInvoker.Intercept or a test fake.
      /// </summary>
      public IRPCObjectOperationsClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// For test doubles that override the calls; it supplies no channel or invoker for reaching a
      /// server.
      /// </summary>
      protected IRPCObjectOperationsClient() : base()
      {
      }
      /// <summary>
      /// The configuration holds the CallInvoker and host that ClientBase uses; NewInstance passes
      /// a changed one here.
      /// </summary>
      protected IRPCObjectOperationsClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// ClientBase calls this when it builds a copy with a changed configuration, such as through
      /// WithHost, so the copy stays an IRPCObjectOperationsClient; a derived client that adds
      /// state needs its own override to carry that state over.
      /// </summary>
      protected override IRPCObjectOperationsClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCObjectOperationsClient(configuration);
      }
    }
  }

}
#endregion
