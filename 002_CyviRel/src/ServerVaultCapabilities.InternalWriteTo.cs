#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace CyviRel {
  #region Messages
  public sealed partial class ServerVaultCapabilities : pb::IMessage<ServerVaultCapabilities>
      , pb::IMessage
      , global::System.IEquatable<ServerVaultCapabilities>
      , pb::IDeepCloneable<ServerVaultCapabilities>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Serializes straight into the span-backed WriteContext used by the IBufferMessage path, so no
    /// intermediate byte array is built per field. Every field follows the same three-step pattern:
    /// test the property, write the tag bytes, then write the value. The number of bytes written is
    /// 2 for each true flag in fields 1 to 15 and 3 for each true flag in fields 16 to 159, plus
    /// the unknown-field bytes. For example, if only VaultLoginAccounts and DetectTextLanguage are
    /// true, the output is 08 01 80 01 01, five bytes in total. A message with every flag false and
    /// no unknown fields writes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // This guard is what makes proto3 default handling work: false is the default for bool, so
      // the field is omitted. A reader that finds the field absent gets false back, so dropping
      // the guard would only add two bytes per false flag without changing the decoded result.
      if (VaultLoginAccounts) {
        // The raw tag is the varint of (field_number << 3) | wire_type, precomputed so that
        // nothing is calculated at runtime. Here 8 = (1 << 3) | 0, meaning field 1 with wire type
        // 0 (varint). Changing this byte without changing the schema would make readers assign the
        // value to a different field.
        output.WriteRawTag(8);
        // WriteBool emits a one-byte varint, 1 for true or 0 for false. Because of the guard
        // above, only 1 can reach this call, so the pair written here is always 08 01.
        output.WriteBool(VaultLoginAccounts);
      }
      // The tags go up in steps of 8 because the field number sits above the three wire-type bits.
      // Here 16 = (2 << 3) | 0, so this is field 2.
      if (PublicLinkSharing) {
        output.WriteRawTag(16);
        output.WriteBool(PublicLinkSharing);
      }
      // 24 = (3 << 3) | 0, so this flag is field 3. Field order on the wire does not affect
      // decoding, but keeping ascending order matches the canonical encoding, so two equal
      // messages produce identical bytes.
      if (LatestVersionPublicLinkSharing) {
        output.WriteRawTag(24);
        output.WriteBool(LatestVersionPublicLinkSharing);
      }
      if (FacetSearch) {
        output.WriteRawTag(32);
        output.WriteBool(FacetSearch);
      }
      if (PropertyDefSearchability) {
        output.WriteRawTag(40);
        output.WriteBool(PropertyDefSearchability);
      }
      if (AutomaticMetadata) {
        output.WriteRawTag(48);
        output.WriteBool(AutomaticMetadata);
      }
      if (FileStreaming) {
        output.WriteRawTag(56);
        output.WriteBool(FileStreaming);
      }
      if (SearchOptions2) {
        output.WriteRawTag(64);
        output.WriteBool(SearchOptions2);
      }
      if (JsonExtApplications) {
        output.WriteRawTag(72);
        output.WriteBool(JsonExtApplications);
      }
      // 80 >> 3 = 10, so this flag is field 10, and its low three bits, 0, mark a varint value.
      if (SearchReferencedValueListItems) {
        output.WriteRawTag(80);
        output.WriteBool(SearchReferencedValueListItems);
      }
      if (GetTextContentWithOptions) {
        output.WriteRawTag(88);
        output.WriteBool(GetTextContentWithOptions);
      }
      if (ExternalRepositoryObjectMigration) {
        output.WriteRawTag(96);
        output.WriteBool(ExternalRepositoryObjectMigration);
      }
      if (ClientHttpApi) {
        output.WriteRawTag(104);
        output.WriteBool(ClientHttpApi);
      }
      if (ReverseGroupingLevel) {
        output.WriteRawTag(112);
        output.WriteBool(ReverseGroupingLevel);
      }
      // This is the last field whose tag fits in one byte: 120 = (15 << 3) | 0, so it is field 15.
      // Tag values above 127 need a second varint byte, so field 16 and every later field uses a
      // two-byte tag.
      if (ReplicationConfigurationId) {
        output.WriteRawTag(120);
        output.WriteBool(ReplicationConfigurationId);
      }
      // This is the first field that needs a two-byte tag, because (16 << 3) | 0 = 128 no longer
      // fits in seven bits.
      if (DetectTextLanguage) {
        // The tag is split into 7-bit groups, least significant group first, with the high bit set
        // on every byte except the last. Worked through: 128 has low group 0, written as 0 | 0x80
        // = 128, and the remaining group is 128 >> 7 = 1, written as 1. Decoding gives 0 + 1*128 =
        // 128, and 128 >> 3 = 16, so this is field 16.
        output.WriteRawTag(128, 1);
        output.WriteBool(DetectTextLanguage);
      }
      // The pattern steps by 8 inside the first tag byte while the second byte stays the same. For
      // 136, 1 the tag is (136 & 0x7F) + 1*128 = 8 + 128 = 136, and 136 >> 3 = 17, so this is
      // field 17.
      if (AsyncNaclChangePropagation) {
        output.WriteRawTag(136, 1);
        output.WriteBool(AsyncNaclChangePropagation);
      }
      if (ObjectDataRetrievalInChunks) {
        output.WriteRawTag(144, 1);
        output.WriteBool(ObjectDataRetrievalInChunks);
      }
      if (AsyncTasksRetrieval) {
        output.WriteRawTag(152, 1);
        output.WriteBool(AsyncTasksRetrieval);
      }
      if (FindDuplicates) {
        output.WriteRawTag(160, 1);
        output.WriteBool(FindDuplicates);
      }
      if (FavorFullTextSearch) {
        output.WriteRawTag(168, 1);
        output.WriteBool(FavorFullTextSearch);
      }
      if (ApplicationTaskQueue) {
        output.WriteRawTag(176, 1);
        output.WriteBool(ApplicationTaskQueue);
      }
      if (ObjectPermissionsForClient) {
        output.WriteRawTag(184, 1);
        output.WriteBool(ObjectPermissionsForClient);
      }
      if (UndeleteUserAccountByGuid) {
        output.WriteRawTag(192, 1);
        output.WriteBool(UndeleteUserAccountByGuid);
      }
      if (UseUserVisibleAclinSearches) {
        output.WriteRawTag(200, 1);
        output.WriteBool(UseUserVisibleAclinSearches);
      }
      if (NamedValueStorageConflictDetection) {
        output.WriteRawTag(208, 1);
        output.WriteBool(NamedValueStorageConflictDetection);
      }
      if (HierarchicalObjectTypeProperties) {
        output.WriteRawTag(216, 1);
        output.WriteBool(HierarchicalObjectTypeProperties);
      }
      if (EmbeddedUiForSharePoint) {
        output.WriteRawTag(224, 1);
        output.WriteBool(EmbeddedUiForSharePoint);
      }
      if (EmbeddedUiForSalesforceCrm) {
        output.WriteRawTag(232, 1);
        output.WriteBool(EmbeddedUiForSalesforceCrm);
      }
      if (AsyncModifyObjectClass) {
        output.WriteRawTag(240, 1);
        output.WriteBool(AsyncModifyObjectClass);
      }
      // This is the last field before the second tag byte rolls over. For 248, 1 the tag is 120 +
      // 128 = 248, and 248 >> 3 = 31, so this is field 31.
      if (SettingsManager) {
        output.WriteRawTag(248, 1);
        output.WriteBool(SettingsManager);
      }
      // The second byte steps to 2 once the low group wraps back to 0. For 128, 2 the tag is 0 +
      // 2*128 = 256, and 256 >> 3 = 32, so this is field 32. Each increase of the second byte
      // covers 16 more field numbers.
      if (WebUserInterface) {
        output.WriteRawTag(128, 2);
        output.WriteBool(WebUserInterface);
      }
      if (RemoveFromRecentlyAccessed) {
        output.WriteRawTag(136, 2);
        output.WriteBool(RemoveFromRecentlyAccessed);
      }
      if (PlainTextPasswordMethods) {
        output.WriteRawTag(144, 2);
        output.WriteBool(PlainTextPasswordMethods);
      }
      if (OcrAutomaticLanguageDetection) {
        output.WriteRawTag(152, 2);
        output.WriteBool(OcrAutomaticLanguageDetection);
      }
      if (GroundLink) {
        output.WriteRawTag(160, 2);
        output.WriteBool(GroundLink);
      }
      if (AsyncAaclChangePropagation) {
        output.WriteRawTag(168, 2);
        output.WriteBool(AsyncAaclChangePropagation);
      }
      if (GoogleIntegrationSupported) {
        output.WriteRawTag(176, 2);
        output.WriteBool(GoogleIntegrationSupported);
      }
      if (DocumentCompare) {
        output.WriteRawTag(184, 2);
        output.WriteBool(DocumentCompare);
      }
      if (FullControlVaultUserCanModifyCode) {
        output.WriteRawTag(192, 2);
        output.WriteBool(FullControlVaultUserCanModifyCode);
      }
      if (BroadcastRequestSupported) {
        output.WriteRawTag(200, 2);
        output.WriteBool(BroadcastRequestSupported);
      }
      if (EmbeddedUiForArcGis) {
        output.WriteRawTag(208, 2);
        output.WriteBool(EmbeddedUiForArcGis);
      }
      if (SearchInExternalViewFolder) {
        output.WriteRawTag(216, 2);
        output.WriteBool(SearchInExternalViewFolder);
      }
      if (AutomaticSemanticAlias) {
        output.WriteRawTag(224, 2);
        output.WriteBool(AutomaticSemanticAlias);
      }
      if (AutomaticOnlineTransition) {
        output.WriteRawTag(232, 2);
        output.WriteBool(AutomaticOnlineTransition);
      }
      if (VaultServerAttachments) {
        output.WriteRawTag(240, 2);
        output.WriteBool(VaultServerAttachments);
      }
      if (ReplicationPackageListAndRemove) {
        output.WriteRawTag(248, 2);
        output.WriteBool(ReplicationPackageListAndRemove);
      }
      // For 128, 3 the tag is 0 + 3*128 = 384, and 384 >> 3 = 48, so this is field 48.
      if (PluginReplicationAllowedForVaultAdmin) {
        output.WriteRawTag(128, 3);
        output.WriteBool(PluginReplicationAllowedForVaultAdmin);
      }
      if (RecurringNotifications) {
        output.WriteRawTag(136, 3);
        output.WriteBool(RecurringNotifications);
      }
      if (RemoveWorkflows) {
        output.WriteRawTag(144, 3);
        output.WriteBool(RemoveWorkflows);
      }
      if (JsonedWorkflowsAdmin) {
        output.WriteRawTag(152, 3);
        output.WriteBool(JsonedWorkflowsAdmin);
      }
      if (TlsCertificates) {
        output.WriteRawTag(160, 3);
        output.WriteBool(TlsCertificates);
      }
      if (AttachVaultOptionsAsJson) {
        output.WriteRawTag(168, 3);
        output.WriteBool(AttachVaultOptionsAsJson);
      }
      if (WebClientSendsTelemetryData) {
        output.WriteRawTag(176, 3);
        output.WriteBool(WebClientSendsTelemetryData);
      }
      if (GroundLinkEot) {
        output.WriteRawTag(184, 3);
        output.WriteBool(GroundLinkEot);
      }
      // For 192, 3 the tag is (192 & 0x7F) + 3*128 = 64 + 384 = 448, and 448 >> 3 = 56, so this is
      // field 56.
      if (VaultAccessRights64Bits) {
        output.WriteRawTag(192, 3);
        output.WriteBool(VaultAccessRights64Bits);
      }
      if (VaultRoleManagePrivateViews) {
        output.WriteRawTag(200, 3);
        output.WriteBool(VaultRoleManagePrivateViews);
      }
      if (ExcludeVaultsUserCannotAccess) {
        output.WriteRawTag(208, 3);
        output.WriteBool(ExcludeVaultsUserCannotAccess);
      }
      if (FindDuplicatesOfObjVer) {
        output.WriteRawTag(216, 3);
        output.WriteBool(FindDuplicatesOfObjVer);
      }
      if (AddObjectWithFiles) {
        output.WriteRawTag(224, 3);
        output.WriteBool(AddObjectWithFiles);
      }
      if (FolderUistateOperationsOfView) {
        output.WriteRawTag(232, 3);
        output.WriteBool(FolderUistateOperationsOfView);
      }
      if (LongSmtpnotificationPasswordSupported) {
        output.WriteRawTag(240, 3);
        output.WriteBool(LongSmtpnotificationPasswordSupported);
      }
      if (CanChangePermissionsObjectCapability) {
        output.WriteRawTag(248, 3);
        output.WriteBool(CanChangePermissionsObjectCapability);
      }
      if (AddNewVersionBasedOnConflictObject) {
        output.WriteRawTag(128, 4);
        output.WriteBool(AddNewVersionBasedOnConflictObject);
      }
      if (ReadingReplicationPackagesFromNewLocationSupported) {
        output.WriteRawTag(136, 4);
        output.WriteBool(ReadingReplicationPackagesFromNewLocationSupported);
      }
      if (WritingReplicationPackagesToNewLocationSupported) {
        output.WriteRawTag(144, 4);
        output.WriteBool(WritingReplicationPackagesToNewLocationSupported);
      }
      if (VaultHealthCheckSupported) {
        output.WriteRawTag(152, 4);
        output.WriteBool(VaultHealthCheckSupported);
      }
      if (AllowAllSeeDeletedConflictObjects) {
        output.WriteRawTag(160, 4);
        output.WriteBool(AllowAllSeeDeletedConflictObjects);
      }
      if (AutomaticConflictResolution) {
        output.WriteRawTag(168, 4);
        output.WriteBool(AutomaticConflictResolution);
      }
      if (SharePrivateViews) {
        output.WriteRawTag(176, 4);
        output.WriteBool(SharePrivateViews);
      }
      if (ExternalMailSourceOauthProxySupported) {
        output.WriteRawTag(184, 4);
        output.WriteBool(ExternalMailSourceOauthProxySupported);
      }
      if (AsyncTasksRangeApi) {
        output.WriteRawTag(192, 4);
        output.WriteBool(AsyncTasksRangeApi);
      }
      if (SharedLinkBasedWopioperations) {
        output.WriteRawTag(200, 4);
        output.WriteBool(SharedLinkBasedWopioperations);
      }
      if (AdvancedPasswordHashes) {
        output.WriteRawTag(208, 4);
        output.WriteBool(AdvancedPasswordHashes);
      }
      if (AnonymousAuthenticationSupported) {
        output.WriteRawTag(216, 4);
        output.WriteBool(AnonymousAuthenticationSupported);
      }
      if (GetDefaultReplicationConfigurationSupported) {
        output.WriteRawTag(224, 4);
        output.WriteBool(GetDefaultReplicationConfigurationSupported);
      }
      if (ObjectVersionDataRequestWithIdentityTypeSupported) {
        output.WriteRawTag(232, 4);
        output.WriteBool(ObjectVersionDataRequestWithIdentityTypeSupported);
      }
      if (RsaAesEncryption) {
        output.WriteRawTag(240, 4);
        output.WriteBool(RsaAesEncryption);
      }
      if (IndexerMonitoringStatus) {
        output.WriteRawTag(248, 4);
        output.WriteBool(IndexerMonitoringStatus);
      }
      // For 128, 5 the tag is 0 + 5*128 = 640, and 640 >> 3 = 80, so this is field 80. Each true
      // flag from here on still costs exactly three bytes: two tag bytes and one value byte.
      if (GreenLightsSupported) {
        output.WriteRawTag(128, 5);
        output.WriteBool(GreenLightsSupported);
      }
      if (AllowCodeModificationWithValidSignatureSupported) {
        output.WriteRawTag(136, 5);
        output.WriteBool(AllowCodeModificationWithValidSignatureSupported);
      }
      if (MdccResolvedOnServer) {
        output.WriteRawTag(144, 5);
        output.WriteBool(MdccResolvedOnServer);
      }
      if (NewWebWopicoAuthoringSupported) {
        output.WriteRawTag(152, 5);
        output.WriteBool(NewWebWopicoAuthoringSupported);
      }
      if (GetVaultSessionInfoSupported) {
        output.WriteRawTag(160, 5);
        output.WriteBool(GetVaultSessionInfoSupported);
      }
      if (EventLogSavedSearches) {
        output.WriteRawTag(168, 5);
        output.WriteBool(EventLogSavedSearches);
      }
      if (AllowSysAdminUnsignedCodeModificationSupported) {
        output.WriteRawTag(176, 5);
        output.WriteBool(AllowSysAdminUnsignedCodeModificationSupported);
      }
      if (VaultAppDependenciesSupported) {
        output.WriteRawTag(184, 5);
        output.WriteBool(VaultAppDependenciesSupported);
      }
      if (DatasetDeletedConditionSupported) {
        output.WriteRawTag(192, 5);
        output.WriteBool(DatasetDeletedConditionSupported);
      }
      if (UnifiedPasswordHashes) {
        output.WriteRawTag(200, 5);
        output.WriteBool(UnifiedPasswordHashes);
      }
      if (SetPropertiesWithMissingRequiredParamsSupported) {
        output.WriteRawTag(208, 5);
        output.WriteBool(SetPropertiesWithMissingRequiredParamsSupported);
      }
      if (IndexManagementEnabled) {
        output.WriteRawTag(216, 5);
        output.WriteBool(IndexManagementEnabled);
      }
      if (SearchResultsSorting) {
        output.WriteRawTag(224, 5);
        output.WriteBool(SearchResultsSorting);
      }
      if (PropertyActionStateTransitionTime) {
        output.WriteRawTag(232, 5);
        output.WriteBool(PropertyActionStateTransitionTime);
      }
      if (SetNewWebAsDefaultClientSupported) {
        output.WriteRawTag(240, 5);
        output.WriteBool(SetNewWebAsDefaultClientSupported);
      }
      if (IgnoreVaultExternalDataConnectionPoints) {
        output.WriteRawTag(248, 5);
        output.WriteBool(IgnoreVaultExternalDataConnectionPoints);
      }
      // For 128, 6 the tag is 0 + 6*128 = 768, and 768 >> 3 = 96, so this is field 96.
      if (AddUserReturnsTasksBeforeLogin) {
        output.WriteRawTag(128, 6);
        output.WriteBool(AddUserReturnsTasksBeforeLogin);
      }
      if (CyviRelLinkSupported) {
        output.WriteRawTag(136, 6);
        output.WriteBool(CyviRelLinkSupported);
      }
      if (CanVerifyVaultAppSignature) {
        output.WriteRawTag(144, 6);
        output.WriteBool(CanVerifyVaultAppSignature);
      }
      if (AllowSignedCodeInImportSupported) {
        output.WriteRawTag(152, 6);
        output.WriteBool(AllowSignedCodeInImportSupported);
      }
      if (ValueListItemSearchPropertyConditions) {
        output.WriteRawTag(160, 6);
        output.WriteBool(ValueListItemSearchPropertyConditions);
      }
      if (AdditivePermissionsViaAutomaticAclcomponents) {
        output.WriteRawTag(168, 6);
        output.WriteBool(AdditivePermissionsViaAutomaticAclcomponents);
      }
      if (SetDefaultViewFromMyFilteredViewsSupported) {
        output.WriteRawTag(176, 6);
        output.WriteBool(SetDefaultViewFromMyFilteredViewsSupported);
      }
      if (SetPropertiesExSupported) {
        output.WriteRawTag(184, 6);
        output.WriteBool(SetPropertiesExSupported);
      }
      if (SearchResultsSortingBySearchEngine) {
        output.WriteRawTag(192, 6);
        output.WriteBool(SearchResultsSortingBySearchEngine);
      }
      if (AsyncTaskHierarchyWaitSupported) {
        output.WriteRawTag(200, 6);
        output.WriteBool(AsyncTaskHierarchyWaitSupported);
      }
      if (VaultLevelOptimizationJobs) {
        output.WriteRawTag(208, 6);
        output.WriteBool(VaultLevelOptimizationJobs);
      }
      if (MdccConversionOnServer) {
        output.WriteRawTag(216, 6);
        output.WriteBool(MdccConversionOnServer);
      }
      if (TemplateRequestFilterSupported) {
        output.WriteRawTag(224, 6);
        output.WriteBool(TemplateRequestFilterSupported);
      }
      if (ImportViewsWithOlderLastModifiedSupported) {
        output.WriteRawTag(232, 6);
        output.WriteBool(ImportViewsWithOlderLastModifiedSupported);
      }
      if (VisitorLinksSupported) {
        output.WriteRawTag(240, 6);
        output.WriteBool(VisitorLinksSupported);
      }
      if (NotificationsModernAuthenticationSupported) {
        output.WriteRawTag(248, 6);
        output.WriteBool(NotificationsModernAuthenticationSupported);
      }
      // For 128, 7 the tag is 0 + 7*128 = 896, and 896 >> 3 = 112, so this is field 112.
      if (GetMetadataStructureSupported) {
        output.WriteRawTag(128, 7);
        output.WriteBool(GetMetadataStructureSupported);
      }
      if (OptimizeVaultJobAutoCancel) {
        output.WriteRawTag(136, 7);
        output.WriteBool(OptimizeVaultJobAutoCancel);
      }
      if (GenerateV2AzureAuthConfSupported) {
        output.WriteRawTag(144, 7);
        output.WriteBool(GenerateV2AzureAuthConfSupported);
      }
      if (PreviewThumbnailSupported) {
        output.WriteRawTag(152, 7);
        output.WriteBool(PreviewThumbnailSupported);
      }
      if (VaultConnectionQrsettings) {
        output.WriteRawTag(160, 7);
        output.WriteBool(VaultConnectionQrsettings);
      }
      if (RunExtensionMethod) {
        output.WriteRawTag(168, 7);
        output.WriteBool(RunExtensionMethod);
      }
      if (StructureItemGroupsInExportSupported) {
        output.WriteRawTag(176, 7);
        output.WriteBool(StructureItemGroupsInExportSupported);
      }
      if (TeamsAddOnSupported) {
        output.WriteRawTag(184, 7);
        output.WriteBool(TeamsAddOnSupported);
      }
      if (UnifiedLoginSupported) {
        output.WriteRawTag(192, 7);
        output.WriteBool(UnifiedLoginSupported);
      }
      if (HandlingTechnicalCredentialsSupported) {
        output.WriteRawTag(200, 7);
        output.WriteBool(HandlingTechnicalCredentialsSupported);
      }
      if (JsonedVaultBasicSupported) {
        output.WriteRawTag(208, 7);
        output.WriteBool(JsonedVaultBasicSupported);
      }
      if (GenerateLoginServiceAuthConf) {
        output.WriteRawTag(216, 7);
        output.WriteBool(GenerateLoginServiceAuthConf);
      }
      if (NewDesktopSupported) {
        output.WriteRawTag(224, 7);
        output.WriteBool(NewDesktopSupported);
      }
      if (GlCommError) {
        output.WriteRawTag(232, 7);
        output.WriteBool(GlCommError);
      }
      if (RecentlyUsedValues) {
        output.WriteRawTag(240, 7);
        output.WriteBool(RecentlyUsedValues);
      }
      if (AddObjectWithMultipleFiles) {
        output.WriteRawTag(248, 7);
        output.WriteBool(AddObjectWithMultipleFiles);
      }
      // For 128, 8 the tag is 0 + 8*128 = 1024, and 1024 >> 3 = 128, so this is field 128.
      if (NewGetEffectivePermissionsSupported) {
        output.WriteRawTag(128, 8);
        output.WriteBool(NewGetEffectivePermissionsSupported);
      }
      if (SubFoldersInViews) {
        output.WriteRawTag(136, 8);
        output.WriteBool(SubFoldersInViews);
      }
      if (ManualAadAuthConfMigrationSupported) {
        output.WriteRawTag(144, 8);
        output.WriteBool(ManualAadAuthConfMigrationSupported);
      }
      if (ReverseReferencesInPseudoUserAces) {
        output.WriteRawTag(152, 8);
        output.WriteBool(ReverseReferencesInPseudoUserAces);
      }
      if (EntityVersionCheckingSupported) {
        output.WriteRawTag(160, 8);
        output.WriteBool(EntityVersionCheckingSupported);
      }
      if (FolderDownloadSupported) {
        output.WriteRawTag(168, 8);
        output.WriteBool(FolderDownloadSupported);
      }
      if (UistateForSpecialFoldersSupported) {
        output.WriteRawTag(176, 8);
        output.WriteBool(UistateForSpecialFoldersSupported);
      }
      if (LatestCommentAsObjectDataSupported) {
        output.WriteRawTag(184, 8);
        output.WriteBool(LatestCommentAsObjectDataSupported);
      }
      if (NativeCoAuthoringSupported) {
        output.WriteRawTag(192, 8);
        output.WriteBool(NativeCoAuthoringSupported);
      }
      if (WorkflowStateHistory) {
        output.WriteRawTag(200, 8);
        output.WriteBool(WorkflowStateHistory);
      }
      if (BlockCyvirelLogin) {
        output.WriteRawTag(208, 8);
        output.WriteBool(BlockCyvirelLogin);
      }
      if (CloudManagementApiOperations) {
        output.WriteRawTag(216, 8);
        output.WriteBool(CloudManagementApiOperations);
      }
      if (ReloadApplication) {
        output.WriteRawTag(224, 8);
        output.WriteBool(ReloadApplication);
      }
      if (WorkflowDescriptionsSupported) {
        output.WriteRawTag(232, 8);
        output.WriteBool(WorkflowDescriptionsSupported);
      }
      if (NewLicenseApi) {
        output.WriteRawTag(240, 8);
        output.WriteBool(NewLicenseApi);
      }
      if (NewWopidiscoveryEndpointSupported) {
        output.WriteRawTag(248, 8);
        output.WriteBool(NewWopidiscoveryEndpointSupported);
      }
      // For 128, 9 the tag is 0 + 9*128 = 1152, and 1152 >> 3 = 144, so this is field 144. Tags
      // stay within two bytes up to field 2047, because a two-byte varint holds 14 bits and three
      // of them are the wire type.
      if (WebForceSessionBasedToken) {
        output.WriteRawTag(128, 9);
        output.WriteBool(WebForceSessionBasedToken);
      }
      if (BasicTierObjectsSupported) {
        output.WriteRawTag(136, 9);
        output.WriteBool(BasicTierObjectsSupported);
      }
      if (VersionEditorsPropertySupported) {
        output.WriteRawTag(144, 9);
        output.WriteBool(VersionEditorsPropertySupported);
      }
      if (CheckInExternalChangesSupported) {
        output.WriteRawTag(152, 9);
        output.WriteBool(CheckInExternalChangesSupported);
      }
      if (SharingCenter1Supported) {
        output.WriteRawTag(160, 9);
        output.WriteBool(SharingCenter1Supported);
      }
      if (GetFolderContentsApiRequestResponse) {
        output.WriteRawTag(168, 9);
        output.WriteBool(GetFolderContentsApiRequestResponse);
      }
      if (UixapplicationSchemaV6Supported) {
        output.WriteRawTag(176, 9);
        output.WriteBool(UixapplicationSchemaV6Supported);
      }
      if (UserAndGroupChanges) {
        output.WriteRawTag(184, 9);
        output.WriteBool(UserAndGroupChanges);
      }
      if (NativeCoAuthoringReplicationSupported) {
        output.WriteRawTag(192, 9);
        output.WriteBool(NativeCoAuthoringReplicationSupported);
      }
      if (SeparateDesktopCoAuthoringSetting) {
        output.WriteRawTag(200, 9);
        output.WriteBool(SeparateDesktopCoAuthoringSetting);
      }
      if (IncomingRequestsViaGrpcOnly) {
        output.WriteRawTag(208, 9);
        output.WriteBool(IncomingRequestsViaGrpcOnly);
      }
      if (NonStandardDefaultForIisEndpoint) {
        output.WriteRawTag(216, 9);
        output.WriteBool(NonStandardDefaultForIisEndpoint);
      }
      if (WorkspacePersonalizationSupported) {
        output.WriteRawTag(224, 9);
        output.WriteBool(WorkspacePersonalizationSupported);
      }
      if (IntegrationPlatform) {
        output.WriteRawTag(232, 9);
        output.WriteBool(IntegrationPlatform);
      }
      if (CheckInExternalChangesReturnsVisibility) {
        output.WriteRawTag(240, 9);
        output.WriteBool(CheckInExternalChangesReturnsVisibility);
      }
      // This is the highest field written. For 248, 9 the tag is 120 + 9*128 = 1272, and 1272 >> 3
      // = 159, so this is field 159. A new flag should take the next tag in this sequence.
      if (GetClientSettingsForDesktopSupported) {
        output.WriteRawTag(248, 9);
        output.WriteBool(GetClientSettingsForDesktopSupported);
      }
      // These are fields that were present in the parsed input but have no property on this class,
      // kept as their raw encoded bytes. They are written after all known fields so that data from
      // a newer schema survives a parse-and-write round trip. When nothing unknown was read the
      // collection is null and this step writes no bytes.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }
  }
  #endregion
}
#endregion
