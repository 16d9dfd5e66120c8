#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace CyviRel {
  public static partial class IRPCObjectOperations
  {
    /// <summary>
    /// The attribute tags BindService with a tool name and a null version and has no effect at run
    /// time. With serviceImpl set, each delegate is bound to that instance when it is created, so
    /// the binder keeps a reference to serviceImpl for as long as it keeps the handlers. With
    /// serviceImpl null, every descriptor is still passed, each with a null handler, which gives
    /// the binder the full method list without an implementation. What the binder does with a null
    /// handler is the binder's own rule.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, global::CyviRel.IRPCObjectOperations.IRPCObjectOperationsBase serviceImpl)
    {
      // The generic arguments of each UnaryServerMethod must equal those of its __Method_
      // descriptor, because AddMethod takes both as TRequest and TResponse of one pair. A mismatch
      // therefore fails to compile instead of failing at run time. DownloadFile_ReadBlock is unary
      // like the rest, so each block read is a complete request and response, with no stream held
      // open between reads.
      serviceBinder.AddMethod(__Method_DownloadFile_ReadBlock, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.DownloadFile_ReadBlockRequest, global::CyviRel.DownloadFile_ReadBlockResponse>(serviceImpl.DownloadFile_ReadBlock));
      // UploadTempFile here and UploadTempFileCommit a few registrations down are separate unary
      // methods. The binding does nothing to tie one to the other, so any session, pairing or
      // required order between them is kept by serviceImpl.
      serviceBinder.AddMethod(__Method_UploadTempFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.UploadTempFileRequest, global::CyviRel.UploadTempFileResponse>(serviceImpl.UploadTempFile));
      // The null test runs before the method group is read. When serviceImpl is null, the delegate
      // is never built from a null receiver, which would otherwise throw while the binding is
      // still being set up.
      serviceBinder.AddMethod(__Method_GetStateTransitionSignatureSettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetStateTransitionSignatureSettingsRequest, global::CyviRel.GetStateTransitionSignatureSettingsResponse>(serviceImpl.GetStateTransitionSignatureSettings));
      // RemoveUploadSession gets its own handler with its own message types. Whatever it does to
      // state left by earlier upload calls is decided inside serviceImpl.RemoveUploadSession, not
      // here.
      serviceBinder.AddMethod(__Method_RemoveUploadSession, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.RemoveUploadSessionRequest, global::CyviRel.RemoveUploadSessionResponse>(serviceImpl.RemoveUploadSession));
      serviceBinder.AddMethod(__Method_UploadTempFileCommit, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.UploadTempFileCommitRequest, global::CyviRel.UploadTempFileCommitResponse>(serviceImpl.UploadTempFileCommit));
      // AddObject and the three AddSingleFileDocument variants after it each have distinct request
      // and response types. They are four separate wire methods, and a message built for one
      // cannot be sent to another.
      serviceBinder.AddMethod(__Method_AddObject, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.AddObjectRequest, global::CyviRel.AddObjectResponse>(serviceImpl.AddObject));
      // SingleStep, SingleStep2 and SingleStep3 stay registered side by side, so a client of any
      // of the three reaches the same implementation object, each through its own method.
      serviceBinder.AddMethod(__Method_AddSingleFileDocument_SingleStep, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.AddSingleFileDocument_SingleStepRequest, global::CyviRel.AddSingleFileDocument_SingleStepResponse>(serviceImpl.AddSingleFileDocument_SingleStep));
      serviceBinder.AddMethod(__Method_AddSingleFileDocument_SingleStep2, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.AddSingleFileDocument_SingleStep2Request, global::CyviRel.AddSingleFileDocument_SingleStep2Response>(serviceImpl.AddSingleFileDocument_SingleStep2));
      serviceBinder.AddMethod(__Method_AddSingleFileDocument_SingleStep3, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.AddSingleFileDocument_SingleStep3Request, global::CyviRel.AddSingleFileDocument_SingleStep3Response>(serviceImpl.AddSingleFileDocument_SingleStep3));
      // Single and Multiple forms, such as CheckOut and CheckOutMultiple, are bound as independent
      // methods. The binder never routes one through the other, so any logic they share has to
      // live in the implementation.
      serviceBinder.AddMethod(__Method_CheckOut, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.CheckOutRequest, global::CyviRel.CheckOutResponse>(serviceImpl.CheckOut));
      serviceBinder.AddMethod(__Method_CheckOutMultiple, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.CheckOutMultipleRequest, global::CyviRel.CheckOutMultipleResponse>(serviceImpl.CheckOutMultiple));
      // CheckIn and CheckInMultiple follow the same pattern as the checkout pair above them. Each
      // handler receives the ServerCallContext of its own call, so deadlines and cancellation
      // apply per request, not per batch of objects.
      serviceBinder.AddMethod(__Method_CheckIn, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.CheckInRequest, global::CyviRel.CheckInResponse>(serviceImpl.CheckIn));
      serviceBinder.AddMethod(__Method_CheckInMultiple, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.CheckInMultipleRequest, global::CyviRel.CheckInMultipleResponse>(serviceImpl.CheckInMultiple));
      // UndoCheckout and UndoCheckoutMultiple complete the checkout group. Nothing in this binding
      // checks that an object was checked out first; that rule, if any, is enforced by
      // serviceImpl.
      serviceBinder.AddMethod(__Method_UndoCheckout, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.UndoCheckoutRequest, global::CyviRel.UndoCheckoutResponse>(serviceImpl.UndoCheckout));
      serviceBinder.AddMethod(__Method_UndoCheckoutMultiple, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.UndoCheckoutMultipleRequest, global::CyviRel.UndoCheckoutMultipleResponse>(serviceImpl.UndoCheckoutMultiple));
      // GetProperties and GetPropertiesOfMultipleObjects are read-side counterparts with separate
      // message types. Changing the shape of one request type does not affect the other's
      // descriptor or handler.
      serviceBinder.AddMethod(__Method_GetProperties, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetPropertiesRequest, global::CyviRel.GetPropertiesResponse>(serviceImpl.GetProperties));
      serviceBinder.AddMethod(__Method_GetPropertiesOfMultipleObjects, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetPropertiesOfMultipleObjectsRequest, global::CyviRel.GetPropertiesOfMultipleObjectsResponse>(serviceImpl.GetPropertiesOfMultipleObjects));
      // SetPropertiesMultiple is registered here, while SetProperties and
      // SetPropertiesWithMetadata appear much further down. The position of an AddMethod call has
      // no bearing on which handler serves which descriptor, since each call carries its own
      // complete pair.
      serviceBinder.AddMethod(__Method_SetPropertiesMultiple, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.SetPropertiesMultipleRequest, global::CyviRel.SetPropertiesMultipleResponse>(serviceImpl.SetPropertiesMultiple));
      serviceBinder.AddMethod(__Method_UpdateProperty, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.UpdatePropertyRequest, global::CyviRel.UpdatePropertyResponse>(serviceImpl.UpdateProperty));
      serviceBinder.AddMethod(__Method_RemoveProperty, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.RemovePropertyRequest, global::CyviRel.RemovePropertyResponse>(serviceImpl.RemoveProperty));
      // SetObjectLevelProperty and UpdateObjectModificationInfo are registered in the same form as
      // the rest. Both reach serviceImpl with the call context intact, so caller metadata is
      // available to the implementation for each of them.
      serviceBinder.AddMethod(__Method_SetObjectLevelProperty, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.SetObjectLevelPropertyRequest, global::CyviRel.SetObjectLevelPropertyResponse>(serviceImpl.SetObjectLevelProperty));
      serviceBinder.AddMethod(__Method_UpdateObjectModificationInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.UpdateObjectModificationInfoRequest, global::CyviRel.UpdateObjectModificationInfoResponse>(serviceImpl.UpdateObjectModificationInfo));
      serviceBinder.AddMethod(__Method_SetFavoritesMultiple, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.SetFavoritesMultipleRequest, global::CyviRel.SetFavoritesMultipleResponse>(serviceImpl.SetFavoritesMultiple));
      serviceBinder.AddMethod(__Method_GetObjectInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetObjectInfoRequest, global::CyviRel.GetObjectInfoResponse>(serviceImpl.GetObjectInfo));
      // CheckAccess, GetSecurity, GetSecurityOfMultipleObjects and ChangeSecurity are wired the
      // same way as every other method. Any access decision comes from serviceImpl or from
      // interceptors on the server, since this binding applies no checks of its own.
      serviceBinder.AddMethod(__Method_CheckAccess, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.CheckAccessRequest, global::CyviRel.CheckAccessResponse>(serviceImpl.CheckAccess));
      serviceBinder.AddMethod(__Method_GetSecurity, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetSecurityRequest, global::CyviRel.GetSecurityResponse>(serviceImpl.GetSecurity));
      serviceBinder.AddMethod(__Method_GetSecurityOfMultipleObjects, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetSecurityOfMultipleObjectsRequest, global::CyviRel.GetSecurityOfMultipleObjectsResponse>(serviceImpl.GetSecurityOfMultipleObjects));
      serviceBinder.AddMethod(__Method_ChangeSecurity, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.ChangeSecurityRequest, global::CyviRel.ChangeSecurityResponse>(serviceImpl.ChangeSecurity));
      // The object file group is AddObjectFile, RemoveObjectFile, RenameObjectFile and
      // GetObjectFiles. Each is an individual unary call, and a client that needs several changes
      // makes several calls.
      serviceBinder.AddMethod(__Method_AddObjectFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.AddObjectFileRequest, global::CyviRel.AddObjectFileResponse>(serviceImpl.AddObjectFile));
      serviceBinder.AddMethod(__Method_RemoveObjectFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.RemoveObjectFileRequest, global::CyviRel.RemoveObjectFileResponse>(serviceImpl.RemoveObjectFile));
      serviceBinder.AddMethod(__Method_RenameObjectFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.RenameObjectFileRequest, global::CyviRel.RenameObjectFileResponse>(serviceImpl.RenameObjectFile));
      serviceBinder.AddMethod(__Method_GetObjectFiles, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetObjectFilesRequest, global::CyviRel.GetObjectFilesResponse>(serviceImpl.GetObjectFiles));
      // UploadFile and UploadFileCommit form a second upload pair beside the temp-file one above.
      // As with that pair, this code imposes no sequence on them.
      serviceBinder.AddMethod(__Method_UploadFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.UploadFileRequest, global::CyviRel.UploadFileResponse>(serviceImpl.UploadFile));
      serviceBinder.AddMethod(__Method_UploadFileCommit, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.UploadFileCommitRequest, global::CyviRel.UploadFileCommitResponse>(serviceImpl.UploadFileCommit));
      serviceBinder.AddMethod(__Method_GetFileSize, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetFileSizeRequest, global::CyviRel.GetFileSizeResponse>(serviceImpl.GetFileSize));
      // This method's request and response types follow the usual Name plus Request or Response
      // form, as the generic arguments show. That form holds for every registration except the
      // second download-URL method further down.
      serviceBinder.AddMethod(__Method_GetObjectFilesForModificationInEventHandler, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetObjectFilesForModificationInEventHandlerRequest, global::CyviRel.GetObjectFilesForModificationInEventHandlerResponse>(serviceImpl.GetObjectFilesForModificationInEventHandler));
      // RemoveObject, UndeleteObject and DestroyObject each come with a plural form taking the
      // Objects request types. Every form is its own wire method, so a batch is not split into
      // single calls by the binder.
      serviceBinder.AddMethod(__Method_RemoveObject, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.RemoveObjectRequest, global::CyviRel.RemoveObjectResponse>(serviceImpl.RemoveObject));
      serviceBinder.AddMethod(__Method_RemoveObjects, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.RemoveObjectsRequest, global::CyviRel.RemoveObjectsResponse>(serviceImpl.RemoveObjects));
      serviceBinder.AddMethod(__Method_UndeleteObject, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.UndeleteObjectRequest, global::CyviRel.UndeleteObjectResponse>(serviceImpl.UndeleteObject));
      serviceBinder.AddMethod(__Method_UndeleteObjects, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.UndeleteObjectsRequest, global::CyviRel.UndeleteObjectsResponse>(serviceImpl.UndeleteObjects));
      // DestroyObject, DestroyObjects and DestroyObjectVersions are registered like the removal
      // calls. If the implementation throws, the gRPC server reports the call as failed with a
      // status rather than returning a response, the same as for every handler here.
      serviceBinder.AddMethod(__Method_DestroyObject, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.DestroyObjectRequest, global::CyviRel.DestroyObjectResponse>(serviceImpl.DestroyObject));
      serviceBinder.AddMethod(__Method_DestroyObjects, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.DestroyObjectsRequest, global::CyviRel.DestroyObjectsResponse>(serviceImpl.DestroyObjects));
      serviceBinder.AddMethod(__Method_DestroyObjectVersions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.DestroyObjectVersionsRequest, global::CyviRel.DestroyObjectVersionsResponse>(serviceImpl.DestroyObjectVersions));
      // GetObjectHistory and GetObjectHistory2 are two separate methods with their own types. Both
      // stay callable, each served by its own method on serviceImpl.
      serviceBinder.AddMethod(__Method_GetObjectHistory, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetObjectHistoryRequest, global::CyviRel.GetObjectHistoryResponse>(serviceImpl.GetObjectHistory));
      serviceBinder.AddMethod(__Method_GetObjectHistory2, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetObjectHistory2Request, global::CyviRel.GetObjectHistory2Response>(serviceImpl.GetObjectHistory2));
      // GetLatestObjectVersion and GetLatestFileVersion are plain unary lookups. Their handlers
      // return Task of the response type, so the implementation can complete them asynchronously
      // without blocking a server thread.
      serviceBinder.AddMethod(__Method_GetLatestObjectVersion, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetLatestObjectVersionRequest, global::CyviRel.GetLatestObjectVersionResponse>(serviceImpl.GetLatestObjectVersion));
      serviceBinder.AddMethod(__Method_GetLatestFileVersion, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetLatestFileVersionRequest, global::CyviRel.GetLatestFileVersionResponse>(serviceImpl.GetLatestFileVersion));
      // AddVersionTag, ModifyVersionTags and Rollback are bound with no extra logic. The result a
      // client sees is exactly the response object that the implementation's task yields.
      serviceBinder.AddMethod(__Method_AddVersionTag, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.AddVersionTagRequest, global::CyviRel.AddVersionTagResponse>(serviceImpl.AddVersionTag));
      serviceBinder.AddMethod(__Method_ModifyVersionTags, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.ModifyVersionTagsRequest, global::CyviRel.ModifyVersionTagsResponse>(serviceImpl.ModifyVersionTags));
      serviceBinder.AddMethod(__Method_Rollback, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.RollbackRequest, global::CyviRel.RollbackResponse>(serviceImpl.Rollback));
      serviceBinder.AddMethod(__Method_GetVersionCommentHistory, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetVersionCommentHistoryRequest, global::CyviRel.GetVersionCommentHistoryResponse>(serviceImpl.GetVersionCommentHistory));
      serviceBinder.AddMethod(__Method_GetLatestVersionCommentOfMultipleObjects, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetLatestVersionCommentOfMultipleObjectsRequest, global::CyviRel.GetLatestVersionCommentOfMultipleObjectsResponse>(serviceImpl.GetLatestVersionCommentOfMultipleObjects));
      // GetWorkflowsForClient is one of several workflow-related methods spread through the list,
      // alongside the multiple-state calls and the state-history calls below. They are independent
      // registrations, not a grouped sub-service.
      serviceBinder.AddMethod(__Method_GetWorkflowsForClient, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetWorkflowsForClientRequest, global::CyviRel.GetWorkflowsForClientResponse>(serviceImpl.GetWorkflowsForClient));
      serviceBinder.AddMethod(__Method_GetDocEventSubscriptions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetDocEventSubscriptionsRequest, global::CyviRel.GetDocEventSubscriptionsResponse>(serviceImpl.GetDocEventSubscriptions));
      serviceBinder.AddMethod(__Method_SetDocEventSubscriptions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.SetDocEventSubscriptionsRequest, global::CyviRel.SetDocEventSubscriptionsResponse>(serviceImpl.SetDocEventSubscriptions));
      // GetObjectGUID, SetObjectGUID and GetObjIDByGUID are registered under the names as they
      // stand. GetObjIDByGUID uses the shorter ObjID spelling in its descriptor, delegate and
      // message types alike, so all four must change together if renamed.
      serviceBinder.AddMethod(__Method_GetObjectGUID, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetObjectGUIDRequest, global::CyviRel.GetObjectGUIDResponse>(serviceImpl.GetObjectGUID));
      serviceBinder.AddMethod(__Method_SetObjectGUID, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.SetObjectGUIDRequest, global::CyviRel.SetObjectGUIDResponse>(serviceImpl.SetObjectGUID));
      serviceBinder.AddMethod(__Method_GetObjIDByGUID, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetObjIDByGUIDRequest, global::CyviRel.GetObjIDByGUIDResponse>(serviceImpl.GetObjIDByGUID));
      // PrepareFile and DownloadFile_Begin sit here, DownloadFile_ReadBlock opens the list, and
      // DownloadFile_Stop is further down. The binder treats all of them as unrelated calls, so
      // any begin, read and stop sequence is tracked by serviceImpl.
      serviceBinder.AddMethod(__Method_PrepareFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.PrepareFileRequest, global::CyviRel.PrepareFileResponse>(serviceImpl.PrepareFile));
      serviceBinder.AddMethod(__Method_DownloadFile_Begin, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.DownloadFile_BeginRequest, global::CyviRel.DownloadFile_BeginResponse>(serviceImpl.DownloadFile_Begin));
      serviceBinder.AddMethod(__Method_ConvertToPDF, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.ConvertToPDFRequest, global::CyviRel.ConvertToPDFResponse>(serviceImpl.ConvertToPDF));
      // AddStubObject and ResolveConflict follow the same two-branch form. A null serviceImpl
      // yields a null handler for them too, and they are never skipped.
      serviceBinder.AddMethod(__Method_AddStubObject, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.AddStubObjectRequest, global::CyviRel.AddStubObjectResponse>(serviceImpl.AddStubObject));
      serviceBinder.AddMethod(__Method_ResolveConflict, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.ResolveConflictRequest, global::CyviRel.ResolveConflictResponse>(serviceImpl.ResolveConflict));
      // The remote relationship source and target lookups have separate descriptors and types, so
      // each can evolve without touching the other's registration.
      serviceBinder.AddMethod(__Method_GetRemoteRelationshipSourceInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetRemoteRelationshipSourceInfoRequest, global::CyviRel.GetRemoteRelationshipSourceInfoResponse>(serviceImpl.GetRemoteRelationshipSourceInfo));
      serviceBinder.AddMethod(__Method_GetRemoteRelationshipTargetInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetRemoteRelationshipTargetInfoRequest, global::CyviRel.GetRemoteRelationshipTargetInfoResponse>(serviceImpl.GetRemoteRelationshipTargetInfo));
      // GetObjectInfoAndProperties combines two kinds of read in one call. Its WithMetadata
      // counterpart near the end is another separate method with its own types.
      serviceBinder.AddMethod(__Method_GetObjectInfoAndProperties, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetObjectInfoAndPropertiesRequest, global::CyviRel.GetObjectInfoAndPropertiesResponse>(serviceImpl.GetObjectInfoAndProperties));
      serviceBinder.AddMethod(__Method_GetObjectVersionAndPropertiesOfMultipleObjects, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetObjectVersionAndPropertiesOfMultipleObjectsRequest, global::CyviRel.GetObjectVersionAndPropertiesOfMultipleObjectsResponse>(serviceImpl.GetObjectVersionAndPropertiesOfMultipleObjects));
      serviceBinder.AddMethod(__Method_UpdateMetadataInFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.UpdateMetadataInFileRequest, global::CyviRel.UpdateMetadataInFileResponse>(serviceImpl.UpdateMetadataInFile));
      serviceBinder.AddMethod(__Method_GetRelationshipsForObject, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetRelationshipsForObjectRequest, global::CyviRel.GetRelationshipsForObjectResponse>(serviceImpl.GetRelationshipsForObject));
      // PromoteUnmanagedObject, ResolveManagedIDOfPromotedObject, GetPromotedObjects and
      // DemoteObjects are spread through the list rather than grouped. Their placement has no
      // effect on dispatch.
      serviceBinder.AddMethod(__Method_PromoteUnmanagedObject, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.PromoteUnmanagedObjectRequest, global::CyviRel.PromoteUnmanagedObjectResponse>(serviceImpl.PromoteUnmanagedObject));
      // DownloadFile_Stop closes the download calls named with an underscore. The binding does not
      // check that DownloadFile_Begin was called before it.
      serviceBinder.AddMethod(__Method_DownloadFile_Stop, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.DownloadFile_StopRequest, global::CyviRel.DownloadFile_StopResponse>(serviceImpl.DownloadFile_Stop));
      serviceBinder.AddMethod(__Method_SetExternalObjectID, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.SetExternalObjectIDRequest, global::CyviRel.SetExternalObjectIDResponse>(serviceImpl.SetExternalObjectID));
      serviceBinder.AddMethod(__Method_GetAutomaticMetadata, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetAutomaticMetadataRequest, global::CyviRel.GetAutomaticMetadataResponse>(serviceImpl.GetAutomaticMetadata));
      // DownloadFile, DownloadFileWithDownloadID and DownloadFileWithDownloadKey are three
      // distinct unary methods. Each returns its whole response in one message, since unary
      // handlers cannot stream.
      serviceBinder.AddMethod(__Method_DownloadFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.DownloadFileRequest, global::CyviRel.DownloadFileResponse>(serviceImpl.DownloadFile));
      serviceBinder.AddMethod(__Method_GetTextContentForTemporaryFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetTextContentForTemporaryFileRequest, global::CyviRel.GetTextContentForTemporaryFileResponse>(serviceImpl.GetTextContentForTemporaryFile));
      serviceBinder.AddMethod(__Method_GetIdentitiesAndViewsOfMultipleUnmanagedReducedItems, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetIdentitiesAndViewsOfMultipleUnmanagedReducedItemsRequest, global::CyviRel.GetIdentitiesAndViewsOfMultipleUnmanagedReducedItemsResponse>(serviceImpl.GetIdentitiesAndViewsOfMultipleUnmanagedReducedItems));
      serviceBinder.AddMethod(__Method_ResolveManagedIDOfPromotedObject, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.ResolveManagedIDOfPromotedObjectRequest, global::CyviRel.ResolveManagedIDOfPromotedObjectResponse>(serviceImpl.ResolveManagedIDOfPromotedObject));
      serviceBinder.AddMethod(__Method_DemoteObjects, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.DemoteObjectsRequest, global::CyviRel.DemoteObjectsResponse>(serviceImpl.DemoteObjects));
      serviceBinder.AddMethod(__Method_DownloadFileWithDownloadID, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.DownloadFileWithDownloadIDRequest, global::CyviRel.DownloadFileWithDownloadIDResponse>(serviceImpl.DownloadFileWithDownloadID));
      // The WithRightsCheck form and the plain form of GetMultipleWorkflowStatesAndTransitions are
      // separate handlers. Whether rights are checked is therefore decided by which method the
      // client calls and by serviceImpl, not by this binding.
      serviceBinder.AddMethod(__Method_GetMultipleWorkflowStatesAndTransitionsWithRightsCheck, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetMultipleWorkflowStatesAndTransitionsWithRightsCheckRequest, global::CyviRel.GetMultipleWorkflowStatesAndTransitionsWithRightsCheckResponse>(serviceImpl.GetMultipleWorkflowStatesAndTransitionsWithRightsCheck));
      serviceBinder.AddMethod(__Method_GetMultipleWorkflowStatesAndTransitions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetMultipleWorkflowStatesAndTransitionsRequest, global::CyviRel.GetMultipleWorkflowStatesAndTransitionsResponse>(serviceImpl.GetMultipleWorkflowStatesAndTransitions));
      serviceBinder.AddMethod(__Method_GetFileDownloadUrl, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetFileDownloadUrlRequest, global::CyviRel.GetFileDownloadUrlResponse>(serviceImpl.GetFileDownloadUrl));
      serviceBinder.AddMethod(__Method_DownloadFileWithDownloadKey, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.DownloadFileWithDownloadKeyRequest, global::CyviRel.DownloadFileWithDownloadKeyResponse>(serviceImpl.DownloadFileWithDownloadKey));
      serviceBinder.AddMethod(__Method_FollowObject, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.FollowObjectRequest, global::CyviRel.FollowObjectResponse>(serviceImpl.FollowObject));
      // GetTextContentForFile and GetTextContentForTemporaryFile above it have separate message
      // types. A temporary-file request cannot be sent to this method.
      serviceBinder.AddMethod(__Method_GetTextContentForFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetTextContentForFileRequest, global::CyviRel.GetTextContentForFileResponse>(serviceImpl.GetTextContentForFile));
      serviceBinder.AddMethod(__Method_MigrateObject, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.MigrateObjectRequest, global::CyviRel.MigrateObjectResponse>(serviceImpl.MigrateObject));
      serviceBinder.AddMethod(__Method_GetTemplateObjectsForObjectType, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetTemplateObjectsForObjectTypeRequest, global::CyviRel.GetTemplateObjectsForObjectTypeResponse>(serviceImpl.GetTemplateObjectsForObjectType));
      serviceBinder.AddMethod(__Method_DetectTextLanguage, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.DetectTextLanguageRequest, global::CyviRel.DetectTextLanguageResponse>(serviceImpl.DetectTextLanguage));
      serviceBinder.AddMethod(__Method_GetObjectDataOfMultipleObjects, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetObjectDataOfMultipleObjectsRequest, global::CyviRel.GetObjectDataOfMultipleObjectsResponse>(serviceImpl.GetObjectDataOfMultipleObjects));
      // FindFileDuplicates, FindFilesByChecksum, HasFileDuplicates, FindFileDuplicatesOfObjVer,
      // FindVaultDuplicates and FindEmailDuplicates are six independent registrations. They share
      // no handler.
      serviceBinder.AddMethod(__Method_FindFileDuplicates, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.FindFileDuplicatesRequest, global::CyviRel.FindFileDuplicatesResponse>(serviceImpl.FindFileDuplicates));
      serviceBinder.AddMethod(__Method_FindFilesByChecksum, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.FindFilesByChecksumRequest, global::CyviRel.FindFilesByChecksumResponse>(serviceImpl.FindFilesByChecksum));
      serviceBinder.AddMethod(__Method_RemoveFromRecentlyAccessed, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.RemoveFromRecentlyAccessedRequest, global::CyviRel.RemoveFromRecentlyAccessedResponse>(serviceImpl.RemoveFromRecentlyAccessed));
      // The document comparison calls, for a URL, a temp-file URL and an enabled flag, are bound
      // one per line. The enabled query is just another unary call and does not gate the other two
      // in this code.
      serviceBinder.AddMethod(__Method_GetDocumentComparisonUrl, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetDocumentComparisonUrlRequest, global::CyviRel.GetDocumentComparisonUrlResponse>(serviceImpl.GetDocumentComparisonUrl));
      serviceBinder.AddMethod(__Method_GetDocumentComparisonWithTempFileUrl, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetDocumentComparisonWithTempFileUrlRequest, global::CyviRel.GetDocumentComparisonWithTempFileUrlResponse>(serviceImpl.GetDocumentComparisonWithTempFileUrl));
      serviceBinder.AddMethod(__Method_GetDocumentComparisonEnabled, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetDocumentComparisonEnabledRequest, global::CyviRel.GetDocumentComparisonEnabledResponse>(serviceImpl.GetDocumentComparisonEnabled));
      serviceBinder.AddMethod(__Method_GetPromotedObjects, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetPromotedObjectsRequest, global::CyviRel.GetPromotedObjectsResponse>(serviceImpl.GetPromotedObjects));
      serviceBinder.AddMethod(__Method_HasFileDuplicates, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.HasFileDuplicatesRequest, global::CyviRel.HasFileDuplicatesResponse>(serviceImpl.HasFileDuplicates));
      // AddObjectWithFiles joins AddObject and the SingleStep variants as another separately typed
      // entry point. All of them forward to different methods on the same serviceImpl.
      serviceBinder.AddMethod(__Method_AddObjectWithFiles, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.AddObjectWithFilesRequest, global::CyviRel.AddObjectWithFilesResponse>(serviceImpl.AddObjectWithFiles));
      serviceBinder.AddMethod(__Method_FindFileDuplicatesOfObjVer, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.FindFileDuplicatesOfObjVerRequest, global::CyviRel.FindFileDuplicatesOfObjVerResponse>(serviceImpl.FindFileDuplicatesOfObjVer));
      serviceBinder.AddMethod(__Method_CopyConflictObjectAsNewVersionToBaseObject, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.CopyConflictObjectAsNewVersionToBaseObjectRequest, global::CyviRel.CopyConflictObjectAsNewVersionToBaseObjectResponse>(serviceImpl.CopyConflictObjectAsNewVersionToBaseObject));
      serviceBinder.AddMethod(__Method_FindVaultDuplicates, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.FindVaultDuplicatesRequest, global::CyviRel.FindVaultDuplicatesResponse>(serviceImpl.FindVaultDuplicates));
      // SetProperties is registered here, far from SetPropertiesMultiple. The pairing is exact
      // regardless of position, because each AddMethod call names both the descriptor and the
      // handler itself.
      serviceBinder.AddMethod(__Method_SetProperties, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.SetPropertiesRequest, global::CyviRel.SetPropertiesResponse>(serviceImpl.SetProperties));
      serviceBinder.AddMethod(__Method_MigrateObjects, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.MigrateObjectsRequest, global::CyviRel.MigrateObjectsResponse>(serviceImpl.MigrateObjects));
      serviceBinder.AddMethod(__Method_FindEmailDuplicates, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.FindEmailDuplicatesRequest, global::CyviRel.FindEmailDuplicatesResponse>(serviceImpl.FindEmailDuplicates));
      serviceBinder.AddMethod(__Method_GetTemplates, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetTemplatesRequest, global::CyviRel.GetTemplatesResponse>(serviceImpl.GetTemplates));
      serviceBinder.AddMethod(__Method_GetEffectivePermissions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetEffectivePermissionsRequest, global::CyviRel.GetEffectivePermissionsResponse>(serviceImpl.GetEffectivePermissions));
      // The message types here put the 2 after Request and Response (GetFileDownloadUrlRequest2),
      // unlike GetObjectHistory2Request above. Code that builds type names from the method name
      // would not find these types.
      serviceBinder.AddMethod(__Method_GetFileDownloadUrl2, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetFileDownloadUrlRequest2, global::CyviRel.GetFileDownloadUrlResponse2>(serviceImpl.GetFileDownloadUrl2));
      serviceBinder.AddMethod(__Method_UploadExistingFiles, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.UploadExistingFilesRequest, global::CyviRel.UploadExistingFilesResponse>(serviceImpl.UploadExistingFiles));
      serviceBinder.AddMethod(__Method_GetExternalEditingDetails, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetExternalEditingDetailsRequest, global::CyviRel.GetExternalEditingDetailsResponse>(serviceImpl.GetExternalEditingDetails));
      // RelayMasterStorageOperations is registered in the same unary form. Any batching of
      // operations inside its request is handled by serviceImpl in one call.
      serviceBinder.AddMethod(__Method_RelayMasterStorageOperations, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.RelayMasterStorageOperationsRequest, global::CyviRel.RelayMasterStorageOperationsResponse>(serviceImpl.RelayMasterStorageOperations));
      serviceBinder.AddMethod(__Method_GetWorkflowStateHistory, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetWorkflowStateHistoryRequest, global::CyviRel.GetWorkflowStateHistoryResponse>(serviceImpl.GetWorkflowStateHistory));
      serviceBinder.AddMethod(__Method_GetWorkflowStates, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetWorkflowStatesRequest, global::CyviRel.GetWorkflowStatesResponse>(serviceImpl.GetWorkflowStates));
      serviceBinder.AddMethod(__Method_GetWorkflowStatesAndTransitions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetWorkflowStatesAndTransitionsRequest, global::CyviRel.GetWorkflowStatesAndTransitionsResponse>(serviceImpl.GetWorkflowStatesAndTransitions));
      // CheckInExternalChanges is separate from CheckIn and CheckInMultiple, each with its own
      // request and response types.
      serviceBinder.AddMethod(__Method_CheckInExternalChanges, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.CheckInExternalChangesRequest, global::CyviRel.CheckInExternalChangesResponse>(serviceImpl.CheckInExternalChanges));
      serviceBinder.AddMethod(__Method_GetPropertyValueWithMetadata, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetPropertyValueWithMetadataRequest, global::CyviRel.GetPropertyValueWithMetadataResponse>(serviceImpl.GetPropertyValueWithMetadata));
      serviceBinder.AddMethod(__Method_GetObjectInfoAndPropertiesWithMetadata, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetObjectInfoAndPropertiesWithMetadataRequest, global::CyviRel.GetObjectInfoAndPropertiesWithMetadataResponse>(serviceImpl.GetObjectInfoAndPropertiesWithMetadata));
      // AddOrUpdateExternalObject takes one request type for both outcomes its name gives. Which
      // path is taken is up to the implementation, not the binding.
      serviceBinder.AddMethod(__Method_AddOrUpdateExternalObject, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.AddOrUpdateExternalObjectRequest, global::CyviRel.AddOrUpdateExternalObjectResponse>(serviceImpl.AddOrUpdateExternalObject));
      serviceBinder.AddMethod(__Method_SetPropertiesWithMetadata, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.SetPropertiesWithMetadataRequest, global::CyviRel.SetPropertiesWithMetadataResponse>(serviceImpl.SetPropertiesWithMetadata));
      // This is the last registration, and after it the binder holds all 119 entries. A service
      // method without an AddMethod call in this form has no handler on the server, so calls to it
      // do not reach serviceImpl.
      serviceBinder.AddMethod(__Method_SetPropertyValueMetadata, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.SetPropertyValueMetadataRequest, global::CyviRel.SetPropertyValueMetadataResponse>(serviceImpl.SetPropertyValueMetadata));
    }

  }
}
#endregion
#pragma warning restore 0414, 1591, 8981
