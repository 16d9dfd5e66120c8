/*
 * Computes how many bytes a ServerVaultCapabilities message takes in protobuf wire format, as part
 * of the generated message class. Each boolean capability flag adds bytes only when it is true,
 * because proto3 scalar fields that hold their default value are left off the wire. A true flag
 * costs its field tag plus one value byte. The fixed sizes differ only in tag width: the first
 * fifteen flags use one-byte tags and every later flag uses two-byte tags. Fields kept from
 * parsing that this schema does not declare are added at the end, so a message that is read and
 * re-sent keeps its full length.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  #region Messages
  public sealed partial class ServerVaultCapabilities : pb::IMessage<ServerVaultCapabilities>
      , pb::IBufferMessage
  {
    /// <summary>
    /// CalculateSize is the size hook of pb::IMessage. Google.Protobuf calls it before serializing,
    /// for example to allocate the exact array in ToByteArray or to write the length prefix of a
    /// nested or delimited message. The figure it returns must therefore equal the number of bytes
    /// actually written for the same field values.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Starts at zero, so a message with every flag false and no unknown fields reports 0 bytes,
      // which is a valid empty protobuf encoding.
      int size = 0;
      // The test is != false rather than a presence check. With proto3 implicit presence, a flag
      // set explicitly to false cannot be told apart from one that was never set, and both add
      // nothing.
      if (VaultLoginAccounts != false) {
        // 1 + 1 is a one-byte tag plus a one-byte value. A bool is a varint and true encodes as 1,
        // which fits in one byte. The tag is (fieldNumber << 3) | 0 for the varint wire type, and
        // it fits in one varint byte (at most 127) only when the field number is 15 or less; for
        // example, field 1 gives tag 0x08.
        size += 1 + 1;
      }
      if (PublicLinkSharing != false) {
        size += 1 + 1;
      }
      if (LatestVersionPublicLinkSharing != false) {
        size += 1 + 1;
      }
      if (FacetSearch != false) {
        size += 1 + 1;
      }
      if (PropertyDefSearchability != false) {
        size += 1 + 1;
      }
      if (AutomaticMetadata != false) {
        size += 1 + 1;
      }
      if (FileStreaming != false) {
        size += 1 + 1;
      }
      if (SearchOptions2 != false) {
        size += 1 + 1;
      }
      if (JsonExtApplications != false) {
        size += 1 + 1;
      }
      if (SearchReferencedValueListItems != false) {
        size += 1 + 1;
      }
      if (GetTextContentWithOptions != false) {
        size += 1 + 1;
      }
      if (ExternalRepositoryObjectMigration != false) {
        size += 1 + 1;
      }
      if (ClientHttpApi != false) {
        size += 1 + 1;
      }
      if (ReverseGroupingLevel != false) {
        size += 1 + 1;
      }
      if (ReplicationConfigurationId != false) {
        // This is the last flag sized with a one-byte tag. From here on fields need a wider tag,
        // so renumbering a field across the 15/16 boundary in the schema changes these constants,
        // which are fixed when the code is generated.
        size += 1 + 1;
      }
      if (DetectTextLanguage != false) {
        // 2 + 1 is a two-byte tag plus the one-byte value. Field 16 gives tag 16 << 3 = 128, which
        // exceeds 127 and spills into a second varint byte. Two bytes cover field numbers up to
        // 2047, where the tag reaches 16383.
        size += 2 + 1;
      }
      if (AsyncNaclChangePropagation != false) {
        size += 2 + 1;
      }
      if (ObjectDataRetrievalInChunks != false) {
        size += 2 + 1;
      }
      if (AsyncTasksRetrieval != false) {
        size += 2 + 1;
      }
      if (FindDuplicates != false) {
        size += 2 + 1;
      }
      if (FavorFullTextSearch != false) {
        size += 2 + 1;
      }
      if (ApplicationTaskQueue != false) {
        size += 2 + 1;
      }
      if (ObjectPermissionsForClient != false) {
        size += 2 + 1;
      }
      if (UndeleteUserAccountByGuid != false) {
        size += 2 + 1;
      }
      if (UseUserVisibleAclinSearches != false) {
        size += 2 + 1;
      }
      if (NamedValueStorageConflictDetection != false) {
        size += 2 + 1;
      }
      if (HierarchicalObjectTypeProperties != false) {
        size += 2 + 1;
      }
      if (EmbeddedUiForSharePoint != false) {
        size += 2 + 1;
      }
      if (EmbeddedUiForSalesforceCrm != false) {
        size += 2 + 1;
      }
      if (AsyncModifyObjectClass != false) {
        size += 2 + 1;
      }
      if (SettingsManager != false) {
        size += 2 + 1;
      }
      if (WebUserInterface != false) {
        size += 2 + 1;
      }
      if (RemoveFromRecentlyAccessed != false) {
        size += 2 + 1;
      }
      if (PlainTextPasswordMethods != false) {
        size += 2 + 1;
      }
      if (OcrAutomaticLanguageDetection != false) {
        size += 2 + 1;
      }
      if (GroundLink != false) {
        size += 2 + 1;
      }
      if (AsyncAaclChangePropagation != false) {
        size += 2 + 1;
      }
      if (GoogleIntegrationSupported != false) {
        size += 2 + 1;
      }
      if (DocumentCompare != false) {
        size += 2 + 1;
      }
      if (FullControlVaultUserCanModifyCode != false) {
        size += 2 + 1;
      }
      if (BroadcastRequestSupported != false) {
        size += 2 + 1;
      }
      if (EmbeddedUiForArcGis != false) {
        size += 2 + 1;
      }
      if (SearchInExternalViewFolder != false) {
        size += 2 + 1;
      }
      if (AutomaticSemanticAlias != false) {
        size += 2 + 1;
      }
      if (AutomaticOnlineTransition != false) {
        size += 2 + 1;
      }
      if (VaultServerAttachments != false) {
        size += 2 + 1;
      }
      if (ReplicationPackageListAndRemove != false) {
        size += 2 + 1;
      }
      if (PluginReplicationAllowedForVaultAdmin != false) {
        size += 2 + 1;
      }
      if (RecurringNotifications != false) {
        size += 2 + 1;
      }
      if (RemoveWorkflows != false) {
        size += 2 + 1;
      }
      if (JsonedWorkflowsAdmin != false) {
        size += 2 + 1;
      }
      if (TlsCertificates != false) {
        size += 2 + 1;
      }
      if (AttachVaultOptionsAsJson != false) {
        size += 2 + 1;
      }
      if (WebClientSendsTelemetryData != false) {
        size += 2 + 1;
      }
      if (GroundLinkEot != false) {
        size += 2 + 1;
      }
      // Worked example: if only VaultLoginAccounts and this flag are true and there are no unknown
      // fields, the total is (1 + 1) + (2 + 1) = 5 bytes.
      if (VaultAccessRights64Bits != false) {
        size += 2 + 1;
      }
      if (VaultRoleManagePrivateViews != false) {
        size += 2 + 1;
      }
      if (ExcludeVaultsUserCannotAccess != false) {
        size += 2 + 1;
      }
      if (FindDuplicatesOfObjVer != false) {
        size += 2 + 1;
      }
      if (AddObjectWithFiles != false) {
        size += 2 + 1;
      }
      if (FolderUistateOperationsOfView != false) {
        size += 2 + 1;
      }
      if (LongSmtpnotificationPasswordSupported != false) {
        size += 2 + 1;
      }
      if (CanChangePermissionsObjectCapability != false) {
        size += 2 + 1;
      }
      if (AddNewVersionBasedOnConflictObject != false) {
        size += 2 + 1;
      }
      if (ReadingReplicationPackagesFromNewLocationSupported != false) {
        size += 2 + 1;
      }
      if (WritingReplicationPackagesToNewLocationSupported != false) {
        size += 2 + 1;
      }
      if (VaultHealthCheckSupported != false) {
        size += 2 + 1;
      }
      if (AllowAllSeeDeletedConflictObjects != false) {
        size += 2 + 1;
      }
      if (AutomaticConflictResolution != false) {
        size += 2 + 1;
      }
      if (SharePrivateViews != false) {
        size += 2 + 1;
      }
      if (ExternalMailSourceOauthProxySupported != false) {
        size += 2 + 1;
      }
      if (AsyncTasksRangeApi != false) {
        size += 2 + 1;
      }
      if (SharedLinkBasedWopioperations != false) {
        size += 2 + 1;
      }
      if (AdvancedPasswordHashes != false) {
        size += 2 + 1;
      }
      if (AnonymousAuthenticationSupported != false) {
        size += 2 + 1;
      }
      if (GetDefaultReplicationConfigurationSupported != false) {
        size += 2 + 1;
      }
      if (ObjectVersionDataRequestWithIdentityTypeSupported != false) {
        size += 2 + 1;
      }
      // Each block adds to the total independently of the others. Adding a flag to the schema
      // therefore only adds one more block, using the tag width for its field number, and no
      // existing constant changes.
      if (RsaAesEncryption != false) {
        size += 2 + 1;
      }
      if (IndexerMonitoringStatus != false) {
        size += 2 + 1;
      }
      if (GreenLightsSupported != false) {
        size += 2 + 1;
      }
      if (AllowCodeModificationWithValidSignatureSupported != false) {
        size += 2 + 1;
      }
      if (MdccResolvedOnServer != false) {
        size += 2 + 1;
      }
      if (NewWebWopicoAuthoringSupported != false) {
        size += 2 + 1;
      }
      if (GetVaultSessionInfoSupported != false) {
        size += 2 + 1;
      }
      if (EventLogSavedSearches != false) {
        size += 2 + 1;
      }
      if (AllowSysAdminUnsignedCodeModificationSupported != false) {
        size += 2 + 1;
      }
      if (VaultAppDependenciesSupported != false) {
        size += 2 + 1;
      }
      if (DatasetDeletedConditionSupported != false) {
        size += 2 + 1;
      }
      if (UnifiedPasswordHashes != false) {
        size += 2 + 1;
      }
      if (SetPropertiesWithMissingRequiredParamsSupported != false) {
        size += 2 + 1;
      }
      if (IndexManagementEnabled != false) {
        size += 2 + 1;
      }
      if (SearchResultsSorting != false) {
        size += 2 + 1;
      }
      if (PropertyActionStateTransitionTime != false) {
        size += 2 + 1;
      }
      if (SetNewWebAsDefaultClientSupported != false) {
        size += 2 + 1;
      }
      if (IgnoreVaultExternalDataConnectionPoints != false) {
        size += 2 + 1;
      }
      if (AddUserReturnsTasksBeforeLogin != false) {
        size += 2 + 1;
      }
      if (CyviRelLinkSupported != false) {
        size += 2 + 1;
      }
      if (CanVerifyVaultAppSignature != false) {
        size += 2 + 1;
      }
      if (AllowSignedCodeInImportSupported != false) {
        size += 2 + 1;
      }
      if (ValueListItemSearchPropertyConditions != false) {
        size += 2 + 1;
      }
      if (AdditivePermissionsViaAutomaticAclcomponents != false) {
        size += 2 + 1;
      }
      if (SetDefaultViewFromMyFilteredViewsSupported != false) {
        size += 2 + 1;
      }
      if (SetPropertiesExSupported != false) {
        size += 2 + 1;
      }
      if (SearchResultsSortingBySearchEngine != false) {
        size += 2 + 1;
      }
      if (AsyncTaskHierarchyWaitSupported != false) {
        size += 2 + 1;
      }
      if (VaultLevelOptimizationJobs != false) {
        size += 2 + 1;
      }
      if (MdccConversionOnServer != false) {
        size += 2 + 1;
      }
      if (TemplateRequestFilterSupported != false) {
        size += 2 + 1;
      }
      if (ImportViewsWithOlderLastModifiedSupported != false) {
        size += 2 + 1;
      }
      if (VisitorLinksSupported != false) {
        size += 2 + 1;
      }
      if (NotificationsModernAuthenticationSupported != false) {
        size += 2 + 1;
      }
      if (GetMetadataStructureSupported != false) {
        size += 2 + 1;
      }
      if (OptimizeVaultJobAutoCancel != false) {
        size += 2 + 1;
      }
      if (GenerateV2AzureAuthConfSupported != false) {
        size += 2 + 1;
      }
      if (PreviewThumbnailSupported != false) {
        size += 2 + 1;
      }
      // Every true flag in the two-byte range adds exactly 3, so n such flags contribute 3n bytes.
      // With a fixed set of flags, each adding at most 3 bytes, this part of the total stays far
      // below int.MaxValue.
      if (VaultConnectionQrsettings != false) {
        size += 2 + 1;
      }
      if (RunExtensionMethod != false) {
        size += 2 + 1;
      }
      if (StructureItemGroupsInExportSupported != false) {
        size += 2 + 1;
      }
      if (TeamsAddOnSupported != false) {
        size += 2 + 1;
      }
      if (UnifiedLoginSupported != false) {
        size += 2 + 1;
      }
      if (HandlingTechnicalCredentialsSupported != false) {
        size += 2 + 1;
      }
      if (JsonedVaultBasicSupported != false) {
        size += 2 + 1;
      }
      if (GenerateLoginServiceAuthConf != false) {
        size += 2 + 1;
      }
      if (NewDesktopSupported != false) {
        size += 2 + 1;
      }
      if (GlCommError != false) {
        size += 2 + 1;
      }
      if (RecentlyUsedValues != false) {
        size += 2 + 1;
      }
      if (AddObjectWithMultipleFiles != false) {
        size += 2 + 1;
      }
      if (NewGetEffectivePermissionsSupported != false) {
        size += 2 + 1;
      }
      if (SubFoldersInViews != false) {
        size += 2 + 1;
      }
      if (ManualAadAuthConfMigrationSupported != false) {
        size += 2 + 1;
      }
      if (ReverseReferencesInPseudoUserAces != false) {
        size += 2 + 1;
      }
      if (EntityVersionCheckingSupported != false) {
        size += 2 + 1;
      }
      if (FolderDownloadSupported != false) {
        size += 2 + 1;
      }
      if (UistateForSpecialFoldersSupported != false) {
        size += 2 + 1;
      }
      if (LatestCommentAsObjectDataSupported != false) {
        size += 2 + 1;
      }
      if (NativeCoAuthoringSupported != false) {
        size += 2 + 1;
      }
      if (WorkflowStateHistory != false) {
        size += 2 + 1;
      }
      if (BlockCyvirelLogin != false) {
        size += 2 + 1;
      }
      if (CloudManagementApiOperations != false) {
        size += 2 + 1;
      }
      if (ReloadApplication != false) {
        size += 2 + 1;
      }
      if (WorkflowDescriptionsSupported != false) {
        size += 2 + 1;
      }
      if (NewLicenseApi != false) {
        size += 2 + 1;
      }
      if (NewWopidiscoveryEndpointSupported != false) {
        size += 2 + 1;
      }
      if (WebForceSessionBasedToken != false) {
        size += 2 + 1;
      }
      if (BasicTierObjectsSupported != false) {
        size += 2 + 1;
      }
      if (VersionEditorsPropertySupported != false) {
        size += 2 + 1;
      }
      if (CheckInExternalChangesSupported != false) {
        size += 2 + 1;
      }
      if (SharingCenter1Supported != false) {
        size += 2 + 1;
      }
      if (GetFolderContentsApiRequestResponse != false) {
        size += 2 + 1;
      }
      if (UixapplicationSchemaV6Supported != false) {
        size += 2 + 1;
      }
      if (UserAndGroupChanges != false) {
        size += 2 + 1;
      }
      if (NativeCoAuthoringReplicationSupported != false) {
        size += 2 + 1;
      }
      if (SeparateDesktopCoAuthoringSetting != false) {
        size += 2 + 1;
      }
      if (IncomingRequestsViaGrpcOnly != false) {
        size += 2 + 1;
      }
      if (NonStandardDefaultForIisEndpoint != false) {
        size += 2 + 1;
      }
      if (WorkspacePersonalizationSupported != false) {
        size += 2 + 1;
      }
      if (IntegrationPlatform != false) {
        size += 2 + 1;
      }
      if (CheckInExternalChangesReturnsVisibility != false) {
        size += 2 + 1;
      }
      if (GetClientSettingsForDesktopSupported != false) {
        size += 2 + 1;
      }
      // _unknownFields is null when no unknown fields have been kept. The check skips that cost
      // for messages built in code, or parsed with only known fields.
      if (_unknownFields != null) {
        // UnknownFieldSet.CalculateSize sums the stored tags and raw values as they will be
        // written back. Fields from a newer schema therefore survive a parse-and-reserialize round
        // trip and are counted here.
        size += _unknownFields.CalculateSize();
      }
      // Nothing is cached: each call walks every flag again, so a flag changed between two calls
      // is reflected in the next size computed and in the bytes then written.
      return size;
    }
  }

  #endregion

}

#endregion Designer generated code
