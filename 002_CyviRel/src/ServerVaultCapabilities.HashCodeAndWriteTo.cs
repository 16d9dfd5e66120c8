/*
 * Gives a protobuf message made of boolean capability flags its hash code, its diagnostic text
 * form and its entry point for binary serialization. GetHashCode reads every flag property in
 * turn, folds each one that is true into a single integer, and then mixes in any unknown fields
 * the message holds. ToString passes the whole message to the library's JSON formatter. WriteTo
 * passes it to the coded output stream, which serializes through the buffer-based write path the
 * class takes on by implementing IBufferMessage. None of the three methods changes the message,
 * and they can be called in any order.
 */
using pb = global::Google.Protobuf;

namespace CyviRel
{
    public sealed partial class ServerVaultCapabilities : pb::IMessage<ServerVaultCapabilities>, pb::IBufferMessage
    {
        /// <summary>
        /// DebuggerNonUserCode makes the debugger step over this method by default. GeneratedCode
        /// marks it as produced by the protoc tool, so analyzers and coverage tools can treat it as
        /// machine-written rather than hand-maintained logic.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            // The seed of 1 is returned unchanged when no flag is true and no unknown fields are
            // held, so a message with every capability at its default value hashes to exactly 1.
            int hash = 1;
            // bool.GetHashCode returns 1 for true and 0 for false, so each set flag flips the
            // lowest bit of hash. Starting at 1, one set flag gives 1 ^ 1 = 0, and a second gives
            // 0 ^ 1 = 1. The flags alone therefore only ever produce 0 or 1, depending on whether
            // an odd or an even number of them are true.
            if (VaultLoginAccounts != false) hash ^= VaultLoginAccounts.GetHashCode();
            // Skipping a false flag follows the proto3 rule that a default value counts as not
            // present. Because false hashes to 0, XORing it would leave hash unchanged anyway, so
            // the test changes no result and only keeps the same shape for every field.
            if (PublicLinkSharing != false) hash ^= PublicLinkSharing.GetHashCode();
            if (LatestVersionPublicLinkSharing != false) hash ^= LatestVersionPublicLinkSharing.GetHashCode();
            if (FacetSearch != false) hash ^= FacetSearch.GetHashCode();
            if (PropertyDefSearchability != false) hash ^= PropertyDefSearchability.GetHashCode();
            if (AutomaticMetadata != false) hash ^= AutomaticMetadata.GetHashCode();
            if (FileStreaming != false) hash ^= FileStreaming.GetHashCode();
            if (SearchOptions2 != false) hash ^= SearchOptions2.GetHashCode();
            if (JsonExtApplications != false) hash ^= JsonExtApplications.GetHashCode();
            if (SearchReferencedValueListItems != false) hash ^= SearchReferencedValueListItems.GetHashCode();
            if (GetTextContentWithOptions != false) hash ^= GetTextContentWithOptions.GetHashCode();
            if (ExternalRepositoryObjectMigration != false) hash ^= ExternalRepositoryObjectMigration.GetHashCode();
            if (ClientHttpApi != false) hash ^= ClientHttpApi.GetHashCode();
            if (ReverseGroupingLevel != false) hash ^= ReverseGroupingLevel.GetHashCode();
            if (ReplicationConfigurationId != false) hash ^= ReplicationConfigurationId.GetHashCode();
            if (DetectTextLanguage != false) hash ^= DetectTextLanguage.GetHashCode();
            if (AsyncNaclChangePropagation != false) hash ^= AsyncNaclChangePropagation.GetHashCode();
            if (ObjectDataRetrievalInChunks != false) hash ^= ObjectDataRetrievalInChunks.GetHashCode();
            if (AsyncTasksRetrieval != false) hash ^= AsyncTasksRetrieval.GetHashCode();
            if (FindDuplicates != false) hash ^= FindDuplicates.GetHashCode();
            if (FavorFullTextSearch != false) hash ^= FavorFullTextSearch.GetHashCode();
            if (ApplicationTaskQueue != false) hash ^= ApplicationTaskQueue.GetHashCode();
            if (ObjectPermissionsForClient != false) hash ^= ObjectPermissionsForClient.GetHashCode();
            if (UndeleteUserAccountByGuid != false) hash ^= UndeleteUserAccountByGuid.GetHashCode();
            // Only the property values take part in this chain; field numbers and the order of
            // fields in the schema play no role. Renumbering a field leaves hashes as they were,
            // while setting or clearing any listed flag changes them.
            if (UseUserVisibleAclinSearches != false) hash ^= UseUserVisibleAclinSearches.GetHashCode();
            if (NamedValueStorageConflictDetection != false) hash ^= NamedValueStorageConflictDetection.GetHashCode();
            if (HierarchicalObjectTypeProperties != false) hash ^= HierarchicalObjectTypeProperties.GetHashCode();
            if (EmbeddedUiForSharePoint != false) hash ^= EmbeddedUiForSharePoint.GetHashCode();
            if (EmbeddedUiForSalesforceCrm != false) hash ^= EmbeddedUiForSalesforceCrm.GetHashCode();
            if (AsyncModifyObjectClass != false) hash ^= AsyncModifyObjectClass.GetHashCode();
            if (SettingsManager != false) hash ^= SettingsManager.GetHashCode();
            if (WebUserInterface != false) hash ^= WebUserInterface.GetHashCode();
            if (RemoveFromRecentlyAccessed != false) hash ^= RemoveFromRecentlyAccessed.GetHashCode();
            if (PlainTextPasswordMethods != false) hash ^= PlainTextPasswordMethods.GetHashCode();
            if (OcrAutomaticLanguageDetection != false) hash ^= OcrAutomaticLanguageDetection.GetHashCode();
            if (GroundLink != false) hash ^= GroundLink.GetHashCode();
            if (AsyncAaclChangePropagation != false) hash ^= AsyncAaclChangePropagation.GetHashCode();
            if (GoogleIntegrationSupported != false) hash ^= GoogleIntegrationSupported.GetHashCode();
            if (DocumentCompare != false) hash ^= DocumentCompare.GetHashCode();
            if (FullControlVaultUserCanModifyCode != false) hash ^= FullControlVaultUserCanModifyCode.GetHashCode();
            if (BroadcastRequestSupported != false) hash ^= BroadcastRequestSupported.GetHashCode();
            if (EmbeddedUiForArcGis != false) hash ^= EmbeddedUiForArcGis.GetHashCode();
            if (SearchInExternalViewFolder != false) hash ^= SearchInExternalViewFolder.GetHashCode();
            if (AutomaticSemanticAlias != false) hash ^= AutomaticSemanticAlias.GetHashCode();
            if (AutomaticOnlineTransition != false) hash ^= AutomaticOnlineTransition.GetHashCode();
            if (VaultServerAttachments != false) hash ^= VaultServerAttachments.GetHashCode();
            if (ReplicationPackageListAndRemove != false) hash ^= ReplicationPackageListAndRemove.GetHashCode();
            // XOR is commutative and associative, and every step here is the same operation, so
            // the order of these lines has no effect on the result. A line can be moved or
            // inserted anywhere in the chain without changing any hash.
            if (PluginReplicationAllowedForVaultAdmin != false) hash ^= PluginReplicationAllowedForVaultAdmin.GetHashCode();
            if (RecurringNotifications != false) hash ^= RecurringNotifications.GetHashCode();
            if (RemoveWorkflows != false) hash ^= RemoveWorkflows.GetHashCode();
            if (JsonedWorkflowsAdmin != false) hash ^= JsonedWorkflowsAdmin.GetHashCode();
            if (TlsCertificates != false) hash ^= TlsCertificates.GetHashCode();
            if (AttachVaultOptionsAsJson != false) hash ^= AttachVaultOptionsAsJson.GetHashCode();
            if (WebClientSendsTelemetryData != false) hash ^= WebClientSendsTelemetryData.GetHashCode();
            if (GroundLinkEot != false) hash ^= GroundLinkEot.GetHashCode();
            if (VaultAccessRights64Bits != false) hash ^= VaultAccessRights64Bits.GetHashCode();
            if (VaultRoleManagePrivateViews != false) hash ^= VaultRoleManagePrivateViews.GetHashCode();
            if (ExcludeVaultsUserCannotAccess != false) hash ^= ExcludeVaultsUserCannotAccess.GetHashCode();
            if (FindDuplicatesOfObjVer != false) hash ^= FindDuplicatesOfObjVer.GetHashCode();
            if (AddObjectWithFiles != false) hash ^= AddObjectWithFiles.GetHashCode();
            if (FolderUistateOperationsOfView != false) hash ^= FolderUistateOperationsOfView.GetHashCode();
            if (LongSmtpnotificationPasswordSupported != false) hash ^= LongSmtpnotificationPasswordSupported.GetHashCode();
            if (CanChangePermissionsObjectCapability != false) hash ^= CanChangePermissionsObjectCapability.GetHashCode();
            if (AddNewVersionBasedOnConflictObject != false) hash ^= AddNewVersionBasedOnConflictObject.GetHashCode();
            if (ReadingReplicationPackagesFromNewLocationSupported != false) hash ^= ReadingReplicationPackagesFromNewLocationSupported.GetHashCode();
            if (WritingReplicationPackagesToNewLocationSupported != false) hash ^= WritingReplicationPackagesToNewLocationSupported.GetHashCode();
            if (VaultHealthCheckSupported != false) hash ^= VaultHealthCheckSupported.GetHashCode();
            if (AllowAllSeeDeletedConflictObjects != false) hash ^= AllowAllSeeDeletedConflictObjects.GetHashCode();
            if (AutomaticConflictResolution != false) hash ^= AutomaticConflictResolution.GetHashCode();
            if (SharePrivateViews != false) hash ^= SharePrivateViews.GetHashCode();
            if (ExternalMailSourceOauthProxySupported != false) hash ^= ExternalMailSourceOauthProxySupported.GetHashCode();
            if (AsyncTasksRangeApi != false) hash ^= AsyncTasksRangeApi.GetHashCode();
            if (SharedLinkBasedWopioperations != false) hash ^= SharedLinkBasedWopioperations.GetHashCode();
            if (AdvancedPasswordHashes != false) hash ^= AdvancedPasswordHashes.GetHashCode();
            if (AnonymousAuthenticationSupported != false) hash ^= AnonymousAuthenticationSupported.GetHashCode();
            if (GetDefaultReplicationConfigurationSupported != false) hash ^= GetDefaultReplicationConfigurationSupported.GetHashCode();
            if (ObjectVersionDataRequestWithIdentityTypeSupported != false) hash ^= ObjectVersionDataRequestWithIdentityTypeSupported.GetHashCode();
            if (RsaAesEncryption != false) hash ^= RsaAesEncryption.GetHashCode();
            if (IndexerMonitoringStatus != false) hash ^= IndexerMonitoringStatus.GetHashCode();
            if (GreenLightsSupported != false) hash ^= GreenLightsSupported.GetHashCode();
            if (AllowCodeModificationWithValidSignatureSupported != false) hash ^= AllowCodeModificationWithValidSignatureSupported.GetHashCode();
            if (MdccResolvedOnServer != false) hash ^= MdccResolvedOnServer.GetHashCode();
            if (NewWebWopicoAuthoringSupported != false) hash ^= NewWebWopicoAuthoringSupported.GetHashCode();
            if (GetVaultSessionInfoSupported != false) hash ^= GetVaultSessionInfoSupported.GetHashCode();
            if (EventLogSavedSearches != false) hash ^= EventLogSavedSearches.GetHashCode();
            if (AllowSysAdminUnsignedCodeModificationSupported != false) hash ^= AllowSysAdminUnsignedCodeModificationSupported.GetHashCode();
            if (VaultAppDependenciesSupported != false) hash ^= VaultAppDependenciesSupported.GetHashCode();
            if (DatasetDeletedConditionSupported != false) hash ^= DatasetDeletedConditionSupported.GetHashCode();
            if (UnifiedPasswordHashes != false) hash ^= UnifiedPasswordHashes.GetHashCode();
            if (SetPropertiesWithMissingRequiredParamsSupported != false) hash ^= SetPropertiesWithMissingRequiredParamsSupported.GetHashCode();
            if (IndexManagementEnabled != false) hash ^= IndexManagementEnabled.GetHashCode();
            if (SearchResultsSorting != false) hash ^= SearchResultsSorting.GetHashCode();
            if (PropertyActionStateTransitionTime != false) hash ^= PropertyActionStateTransitionTime.GetHashCode();
            if (SetNewWebAsDefaultClientSupported != false) hash ^= SetNewWebAsDefaultClientSupported.GetHashCode();
            if (IgnoreVaultExternalDataConnectionPoints != false) hash ^= IgnoreVaultExternalDataConnectionPoints.GetHashCode();
            if (AddUserReturnsTasksBeforeLogin != false) hash ^= AddUserReturnsTasksBeforeLogin.GetHashCode();
            if (CyviRelLinkSupported != false) hash ^= CyviRelLinkSupported.GetHashCode();
            if (CanVerifyVaultAppSignature != false) hash ^= CanVerifyVaultAppSignature.GetHashCode();
            if (AllowSignedCodeInImportSupported != false) hash ^= AllowSignedCodeInImportSupported.GetHashCode();
            if (ValueListItemSearchPropertyConditions != false) hash ^= ValueListItemSearchPropertyConditions.GetHashCode();
            if (AdditivePermissionsViaAutomaticAclcomponents != false) hash ^= AdditivePermissionsViaAutomaticAclcomponents.GetHashCode();
            if (SetDefaultViewFromMyFilteredViewsSupported != false) hash ^= SetDefaultViewFromMyFilteredViewsSupported.GetHashCode();
            if (SetPropertiesExSupported != false) hash ^= SetPropertiesExSupported.GetHashCode();
            if (SearchResultsSortingBySearchEngine != false) hash ^= SearchResultsSortingBySearchEngine.GetHashCode();
            if (AsyncTaskHierarchyWaitSupported != false) hash ^= AsyncTaskHierarchyWaitSupported.GetHashCode();
            if (VaultLevelOptimizationJobs != false) hash ^= VaultLevelOptimizationJobs.GetHashCode();
            if (MdccConversionOnServer != false) hash ^= MdccConversionOnServer.GetHashCode();
            if (TemplateRequestFilterSupported != false) hash ^= TemplateRequestFilterSupported.GetHashCode();
            if (ImportViewsWithOlderLastModifiedSupported != false) hash ^= ImportViewsWithOlderLastModifiedSupported.GetHashCode();
            if (VisitorLinksSupported != false) hash ^= VisitorLinksSupported.GetHashCode();
            if (NotificationsModernAuthenticationSupported != false) hash ^= NotificationsModernAuthenticationSupported.GetHashCode();
            if (GetMetadataStructureSupported != false) hash ^= GetMetadataStructureSupported.GetHashCode();
            if (OptimizeVaultJobAutoCancel != false) hash ^= OptimizeVaultJobAutoCancel.GetHashCode();
            if (GenerateV2AzureAuthConfSupported != false) hash ^= GenerateV2AzureAuthConfSupported.GetHashCode();
            if (PreviewThumbnailSupported != false) hash ^= PreviewThumbnailSupported.GetHashCode();
            if (VaultConnectionQrsettings != false) hash ^= VaultConnectionQrsettings.GetHashCode();
            if (RunExtensionMethod != false) hash ^= RunExtensionMethod.GetHashCode();
            if (StructureItemGroupsInExportSupported != false) hash ^= StructureItemGroupsInExportSupported.GetHashCode();
            if (TeamsAddOnSupported != false) hash ^= TeamsAddOnSupported.GetHashCode();
            if (UnifiedLoginSupported != false) hash ^= UnifiedLoginSupported.GetHashCode();
            if (HandlingTechnicalCredentialsSupported != false) hash ^= HandlingTechnicalCredentialsSupported.GetHashCode();
            if (JsonedVaultBasicSupported != false) hash ^= JsonedVaultBasicSupported.GetHashCode();
            if (GenerateLoginServiceAuthConf != false) hash ^= GenerateLoginServiceAuthConf.GetHashCode();
            if (NewDesktopSupported != false) hash ^= NewDesktopSupported.GetHashCode();
            if (GlCommError != false) hash ^= GlCommError.GetHashCode();
            if (RecentlyUsedValues != false) hash ^= RecentlyUsedValues.GetHashCode();
            if (AddObjectWithMultipleFiles != false) hash ^= AddObjectWithMultipleFiles.GetHashCode();
            if (NewGetEffectivePermissionsSupported != false) hash ^= NewGetEffectivePermissionsSupported.GetHashCode();
            if (SubFoldersInViews != false) hash ^= SubFoldersInViews.GetHashCode();
            if (ManualAadAuthConfMigrationSupported != false) hash ^= ManualAadAuthConfMigrationSupported.GetHashCode();
            if (ReverseReferencesInPseudoUserAces != false) hash ^= ReverseReferencesInPseudoUserAces.GetHashCode();
            if (EntityVersionCheckingSupported != false) hash ^= EntityVersionCheckingSupported.GetHashCode();
            if (FolderDownloadSupported != false) hash ^= FolderDownloadSupported.GetHashCode();
            if (UistateForSpecialFoldersSupported != false) hash ^= UistateForSpecialFoldersSupported.GetHashCode();
            if (LatestCommentAsObjectDataSupported != false) hash ^= LatestCommentAsObjectDataSupported.GetHashCode();
            if (NativeCoAuthoringSupported != false) hash ^= NativeCoAuthoringSupported.GetHashCode();
            if (WorkflowStateHistory != false) hash ^= WorkflowStateHistory.GetHashCode();
            if (BlockCyvirelLogin != false) hash ^= BlockCyvirelLogin.GetHashCode();
            if (CloudManagementApiOperations != false) hash ^= CloudManagementApiOperations.GetHashCode();
            if (ReloadApplication != false) hash ^= ReloadApplication.GetHashCode();
            if (WorkflowDescriptionsSupported != false) hash ^= WorkflowDescriptionsSupported.GetHashCode();
            if (NewLicenseApi != false) hash ^= NewLicenseApi.GetHashCode();
            if (NewWopidiscoveryEndpointSupported != false) hash ^= NewWopidiscoveryEndpointSupported.GetHashCode();
            if (WebForceSessionBasedToken != false) hash ^= WebForceSessionBasedToken.GetHashCode();
            if (BasicTierObjectsSupported != false) hash ^= BasicTierObjectsSupported.GetHashCode();
            if (VersionEditorsPropertySupported != false) hash ^= VersionEditorsPropertySupported.GetHashCode();
            if (CheckInExternalChangesSupported != false) hash ^= CheckInExternalChangesSupported.GetHashCode();
            if (SharingCenter1Supported != false) hash ^= SharingCenter1Supported.GetHashCode();
            if (GetFolderContentsApiRequestResponse != false) hash ^= GetFolderContentsApiRequestResponse.GetHashCode();
            if (UixapplicationSchemaV6Supported != false) hash ^= UixapplicationSchemaV6Supported.GetHashCode();
            if (UserAndGroupChanges != false) hash ^= UserAndGroupChanges.GetHashCode();
            if (NativeCoAuthoringReplicationSupported != false) hash ^= NativeCoAuthoringReplicationSupported.GetHashCode();
            if (SeparateDesktopCoAuthoringSetting != false) hash ^= SeparateDesktopCoAuthoringSetting.GetHashCode();
            if (IncomingRequestsViaGrpcOnly != false) hash ^= IncomingRequestsViaGrpcOnly.GetHashCode();
            if (NonStandardDefaultForIisEndpoint != false) hash ^= NonStandardDefaultForIisEndpoint.GetHashCode();
            if (WorkspacePersonalizationSupported != false) hash ^= WorkspacePersonalizationSupported.GetHashCode();
            if (IntegrationPlatform != false) hash ^= IntegrationPlatform.GetHashCode();
            if (CheckInExternalChangesReturnsVisibility != false) hash ^= CheckInExternalChangesReturnsVisibility.GetHashCode();
            // Each boolean field of the message needs a line of this form in the chain. If a field
            // is left out, two messages that differ only in that field still produce the same
            // hash, although hash-based collections still tell them apart through equality
            // comparison.
            if (GetClientSettingsForDesktopSupported != false) hash ^= GetClientSettingsForDesktopSupported.GetHashCode();
            // When _unknownFields is null, no unknown data is held and it contributes nothing. The
            // test also keeps GetHashCode from calling a method on a null reference in that common
            // case.
            if (_unknownFields != null) {
                // Unknown fields are wire fields that are not declared in this message and were
                // kept when parsing. Their set's own hash is XORed in last, so two messages with
                // the same known flags but different unknown data can hash differently.
                hash ^= _unknownFields.GetHashCode();
            }
            // Worked example: three true flags and no unknown fields give 1 ^ 1 ^ 1 ^ 1 = 0, and
            // four true flags give 1. Many flag combinations therefore share a value. Dictionaries
            // and sets settle such collisions by comparing for equality, so the hash only groups
            // candidates.
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            // ToDiagnosticString renders the message as JSON for people to read, not as a format
            // to parse back. It uses the formatter's default settings, which leave out fields at
            // their default value, so only flags that are true appear in the text.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // WriteRawMessage writes only the message body, with no tag and no length prefix. A
            // caller embedding this message in a larger stream must write its own framing first.
            // The call goes through the buffer-based serializer the class provides as an
            // IBufferMessage, not through a stream-only path.
            output.WriteRawMessage(this);
        }
    }
}
