/*
 * Decides value equality for the ServerVaultCapabilities message and exposes its
 * GetClientSettingsForDesktopSupported flag. The object overload of Equals casts its argument and
 * hands it to the typed overload. The typed overload rejects null and returns true at once for the
 * same instance. Otherwise it compares the capability properties one after another, leaving at the
 * first difference, and ends by comparing the unknown-field sets. Two messages are equal only when
 * every property listed in that chain matches and their unknown fields are equal too.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>
  /// Represents server vault capabilities
  /// </summary>
  public sealed partial class ServerVaultCapabilities : pb::IMessage<ServerVaultCapabilities>
      , pb::IBufferMessage
      {
    /// <summary>
    /// DebuggerNonUserCode lets a debugger using Just My Code step over this accessor rather than
    /// into it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool GetClientSettingsForDesktopSupported {
      // Returns the stored flag unchanged. A message whose flag was never set reads back as
      // whatever the backing field holds, which for an unassigned bool field is false.
      get { return getClientSettingsForDesktopSupported_; }
      // Any bool is accepted, so there is no range or null check. The stored value takes part in
      // equality through the final property comparison in the typed Equals below.
      set {
        // The write has no side effects, so setting the same value twice leaves the message
        // exactly as it was.
        getClientSettingsForDesktopSupported_ = value;
      }
    }

    /// <summary>
    /// Overrides object.Equals so that collections, LINQ and other framework code comparing through
    /// object get value equality instead of reference identity.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast yields null both for a null argument and for an object of any other type, such
      // as a string. In both cases the typed overload's null check returns false, so no exception
      // is thrown.
      return Equals(other as ServerVaultCapabilities);
    }

    /// <summary>
    /// Compares two messages field by field and returns false at the first difference, so a
    /// mismatch near the top of the chain skips the remaining comparisons. The order of the checks
    /// changes only how early a mismatch exits, never the final result.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ServerVaultCapabilities other) {
      // A null argument is never equal, so a.Equals(null) returns false rather than throwing when
      // the properties of other are read below.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance is always equal to itself. This returns true without walking the long
      // property chain, which also keeps self-comparison cheap.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Each line compares one property with the != operator of that property's type and returns
      // false on any difference. For example, if two messages differ only in FacetSearch, the
      // checks for VaultLoginAccounts, PublicLinkSharing and LatestVersionPublicLinkSharing pass,
      // and the FacetSearch check returns false.
      if (VaultLoginAccounts != other.VaultLoginAccounts) return false;
      if (PublicLinkSharing != other.PublicLinkSharing) return false;
      if (LatestVersionPublicLinkSharing != other.LatestVersionPublicLinkSharing) return false;
      if (FacetSearch != other.FacetSearch) return false;
      if (PropertyDefSearchability != other.PropertyDefSearchability) return false;
      if (AutomaticMetadata != other.AutomaticMetadata) return false;
      if (FileStreaming != other.FileStreaming) return false;
      if (SearchOptions2 != other.SearchOptions2) return false;
      if (JsonExtApplications != other.JsonExtApplications) return false;
      if (SearchReferencedValueListItems != other.SearchReferencedValueListItems) return false;
      if (GetTextContentWithOptions != other.GetTextContentWithOptions) return false;
      if (ExternalRepositoryObjectMigration != other.ExternalRepositoryObjectMigration) return false;
      if (ClientHttpApi != other.ClientHttpApi) return false;
      if (ReverseGroupingLevel != other.ReverseGroupingLevel) return false;
      // This comparison follows the same pattern as the flag checks around it: it uses whatever !=
      // means for ReplicationConfigurationId's declared type, and any difference ends the method
      // with false.
      if (ReplicationConfigurationId != other.ReplicationConfigurationId) return false;
      if (DetectTextLanguage != other.DetectTextLanguage) return false;
      if (AsyncNaclChangePropagation != other.AsyncNaclChangePropagation) return false;
      if (ObjectDataRetrievalInChunks != other.ObjectDataRetrievalInChunks) return false;
      if (AsyncTasksRetrieval != other.AsyncTasksRetrieval) return false;
      if (FindDuplicates != other.FindDuplicates) return false;
      if (FavorFullTextSearch != other.FavorFullTextSearch) return false;
      if (ApplicationTaskQueue != other.ApplicationTaskQueue) return false;
      if (ObjectPermissionsForClient != other.ObjectPermissionsForClient) return false;
      if (UndeleteUserAccountByGuid != other.UndeleteUserAccountByGuid) return false;
      if (UseUserVisibleAclinSearches != other.UseUserVisibleAclinSearches) return false;
      if (NamedValueStorageConflictDetection != other.NamedValueStorageConflictDetection) return false;
      if (HierarchicalObjectTypeProperties != other.HierarchicalObjectTypeProperties) return false;
      if (EmbeddedUiForSharePoint != other.EmbeddedUiForSharePoint) return false;
      if (EmbeddedUiForSalesforceCrm != other.EmbeddedUiForSalesforceCrm) return false;
      if (AsyncModifyObjectClass != other.AsyncModifyObjectClass) return false;
      if (SettingsManager != other.SettingsManager) return false;
      if (WebUserInterface != other.WebUserInterface) return false;
      if (RemoveFromRecentlyAccessed != other.RemoveFromRecentlyAccessed) return false;
      if (PlainTextPasswordMethods != other.PlainTextPasswordMethods) return false;
      if (OcrAutomaticLanguageDetection != other.OcrAutomaticLanguageDetection) return false;
      if (GroundLink != other.GroundLink) return false;
      if (AsyncAaclChangePropagation != other.AsyncAaclChangePropagation) return false;
      if (GoogleIntegrationSupported != other.GoogleIntegrationSupported) return false;
      if (DocumentCompare != other.DocumentCompare) return false;
      if (FullControlVaultUserCanModifyCode != other.FullControlVaultUserCanModifyCode) return false;
      if (BroadcastRequestSupported != other.BroadcastRequestSupported) return false;
      if (EmbeddedUiForArcGis != other.EmbeddedUiForArcGis) return false;
      if (SearchInExternalViewFolder != other.SearchInExternalViewFolder) return false;
      if (AutomaticSemanticAlias != other.AutomaticSemanticAlias) return false;
      if (AutomaticOnlineTransition != other.AutomaticOnlineTransition) return false;
      if (VaultServerAttachments != other.VaultServerAttachments) return false;
      if (ReplicationPackageListAndRemove != other.ReplicationPackageListAndRemove) return false;
      if (PluginReplicationAllowedForVaultAdmin != other.PluginReplicationAllowedForVaultAdmin) return false;
      if (RecurringNotifications != other.RecurringNotifications) return false;
      if (RemoveWorkflows != other.RemoveWorkflows) return false;
      if (JsonedWorkflowsAdmin != other.JsonedWorkflowsAdmin) return false;
      if (TlsCertificates != other.TlsCertificates) return false;
      if (AttachVaultOptionsAsJson != other.AttachVaultOptionsAsJson) return false;
      if (WebClientSendsTelemetryData != other.WebClientSendsTelemetryData) return false;
      if (GroundLinkEot != other.GroundLinkEot) return false;
      if (VaultAccessRights64Bits != other.VaultAccessRights64Bits) return false;
      if (VaultRoleManagePrivateViews != other.VaultRoleManagePrivateViews) return false;
      if (ExcludeVaultsUserCannotAccess != other.ExcludeVaultsUserCannotAccess) return false;
      if (FindDuplicatesOfObjVer != other.FindDuplicatesOfObjVer) return false;
      if (AddObjectWithFiles != other.AddObjectWithFiles) return false;
      if (FolderUistateOperationsOfView != other.FolderUistateOperationsOfView) return false;
      if (LongSmtpnotificationPasswordSupported != other.LongSmtpnotificationPasswordSupported) return false;
      if (CanChangePermissionsObjectCapability != other.CanChangePermissionsObjectCapability) return false;
      if (AddNewVersionBasedOnConflictObject != other.AddNewVersionBasedOnConflictObject) return false;
      if (ReadingReplicationPackagesFromNewLocationSupported != other.ReadingReplicationPackagesFromNewLocationSupported) return false;
      if (WritingReplicationPackagesToNewLocationSupported != other.WritingReplicationPackagesToNewLocationSupported) return false;
      if (VaultHealthCheckSupported != other.VaultHealthCheckSupported) return false;
      if (AllowAllSeeDeletedConflictObjects != other.AllowAllSeeDeletedConflictObjects) return false;
      if (AutomaticConflictResolution != other.AutomaticConflictResolution) return false;
      if (SharePrivateViews != other.SharePrivateViews) return false;
      if (ExternalMailSourceOauthProxySupported != other.ExternalMailSourceOauthProxySupported) return false;
      if (AsyncTasksRangeApi != other.AsyncTasksRangeApi) return false;
      if (SharedLinkBasedWopioperations != other.SharedLinkBasedWopioperations) return false;
      if (AdvancedPasswordHashes != other.AdvancedPasswordHashes) return false;
      if (AnonymousAuthenticationSupported != other.AnonymousAuthenticationSupported) return false;
      if (GetDefaultReplicationConfigurationSupported != other.GetDefaultReplicationConfigurationSupported) return false;
      if (ObjectVersionDataRequestWithIdentityTypeSupported != other.ObjectVersionDataRequestWithIdentityTypeSupported) return false;
      if (RsaAesEncryption != other.RsaAesEncryption) return false;
      if (IndexerMonitoringStatus != other.IndexerMonitoringStatus) return false;
      // The chain goes on in a fixed order. Every line must read the same property on this and on
      // other, because a line that compares mismatched properties would make equality depend on
      // unrelated values.
      if (GreenLightsSupported != other.GreenLightsSupported) return false;
      if (AllowCodeModificationWithValidSignatureSupported != other.AllowCodeModificationWithValidSignatureSupported) return false;
      if (MdccResolvedOnServer != other.MdccResolvedOnServer) return false;
      if (NewWebWopicoAuthoringSupported != other.NewWebWopicoAuthoringSupported) return false;
      if (GetVaultSessionInfoSupported != other.GetVaultSessionInfoSupported) return false;
      if (EventLogSavedSearches != other.EventLogSavedSearches) return false;
      if (AllowSysAdminUnsignedCodeModificationSupported != other.AllowSysAdminUnsignedCodeModificationSupported) return false;
      if (VaultAppDependenciesSupported != other.VaultAppDependenciesSupported) return false;
      if (DatasetDeletedConditionSupported != other.DatasetDeletedConditionSupported) return false;
      if (UnifiedPasswordHashes != other.UnifiedPasswordHashes) return false;
      if (SetPropertiesWithMissingRequiredParamsSupported != other.SetPropertiesWithMissingRequiredParamsSupported) return false;
      if (IndexManagementEnabled != other.IndexManagementEnabled) return false;
      if (SearchResultsSorting != other.SearchResultsSorting) return false;
      if (PropertyActionStateTransitionTime != other.PropertyActionStateTransitionTime) return false;
      if (SetNewWebAsDefaultClientSupported != other.SetNewWebAsDefaultClientSupported) return false;
      if (IgnoreVaultExternalDataConnectionPoints != other.IgnoreVaultExternalDataConnectionPoints) return false;
      if (AddUserReturnsTasksBeforeLogin != other.AddUserReturnsTasksBeforeLogin) return false;
      if (CyviRelLinkSupported != other.CyviRelLinkSupported) return false;
      if (CanVerifyVaultAppSignature != other.CanVerifyVaultAppSignature) return false;
      if (AllowSignedCodeInImportSupported != other.AllowSignedCodeInImportSupported) return false;
      if (ValueListItemSearchPropertyConditions != other.ValueListItemSearchPropertyConditions) return false;
      if (AdditivePermissionsViaAutomaticAclcomponents != other.AdditivePermissionsViaAutomaticAclcomponents) return false;
      if (SetDefaultViewFromMyFilteredViewsSupported != other.SetDefaultViewFromMyFilteredViewsSupported) return false;
      if (SetPropertiesExSupported != other.SetPropertiesExSupported) return false;
      if (SearchResultsSortingBySearchEngine != other.SearchResultsSortingBySearchEngine) return false;
      if (AsyncTaskHierarchyWaitSupported != other.AsyncTaskHierarchyWaitSupported) return false;
      if (VaultLevelOptimizationJobs != other.VaultLevelOptimizationJobs) return false;
      if (MdccConversionOnServer != other.MdccConversionOnServer) return false;
      if (TemplateRequestFilterSupported != other.TemplateRequestFilterSupported) return false;
      if (ImportViewsWithOlderLastModifiedSupported != other.ImportViewsWithOlderLastModifiedSupported) return false;
      if (VisitorLinksSupported != other.VisitorLinksSupported) return false;
      if (NotificationsModernAuthenticationSupported != other.NotificationsModernAuthenticationSupported) return false;
      if (GetMetadataStructureSupported != other.GetMetadataStructureSupported) return false;
      if (OptimizeVaultJobAutoCancel != other.OptimizeVaultJobAutoCancel) return false;
      if (GenerateV2AzureAuthConfSupported != other.GenerateV2AzureAuthConfSupported) return false;
      if (PreviewThumbnailSupported != other.PreviewThumbnailSupported) return false;
      if (VaultConnectionQrsettings != other.VaultConnectionQrsettings) return false;
      if (RunExtensionMethod != other.RunExtensionMethod) return false;
      if (StructureItemGroupsInExportSupported != other.StructureItemGroupsInExportSupported) return false;
      if (TeamsAddOnSupported != other.TeamsAddOnSupported) return false;
      if (UnifiedLoginSupported != other.UnifiedLoginSupported) return false;
      if (HandlingTechnicalCredentialsSupported != other.HandlingTechnicalCredentialsSupported) return false;
      if (JsonedVaultBasicSupported != other.JsonedVaultBasicSupported) return false;
      if (GenerateLoginServiceAuthConf != other.GenerateLoginServiceAuthConf) return false;
      if (NewDesktopSupported != other.NewDesktopSupported) return false;
      // Properties are compared only through their public getters, so equality reflects what
      // callers read back and not how each value is stored.
      if (GlCommError != other.GlCommError) return false;
      if (RecentlyUsedValues != other.RecentlyUsedValues) return false;
      if (AddObjectWithMultipleFiles != other.AddObjectWithMultipleFiles) return false;
      if (NewGetEffectivePermissionsSupported != other.NewGetEffectivePermissionsSupported) return false;
      if (SubFoldersInViews != other.SubFoldersInViews) return false;
      if (ManualAadAuthConfMigrationSupported != other.ManualAadAuthConfMigrationSupported) return false;
      if (ReverseReferencesInPseudoUserAces != other.ReverseReferencesInPseudoUserAces) return false;
      if (EntityVersionCheckingSupported != other.EntityVersionCheckingSupported) return false;
      if (FolderDownloadSupported != other.FolderDownloadSupported) return false;
      if (UistateForSpecialFoldersSupported != other.UistateForSpecialFoldersSupported) return false;
      if (LatestCommentAsObjectDataSupported != other.LatestCommentAsObjectDataSupported) return false;
      if (NativeCoAuthoringSupported != other.NativeCoAuthoringSupported) return false;
      if (WorkflowStateHistory != other.WorkflowStateHistory) return false;
      if (BlockCyvirelLogin != other.BlockCyvirelLogin) return false;
      if (CloudManagementApiOperations != other.CloudManagementApiOperations) return false;
      if (ReloadApplication != other.ReloadApplication) return false;
      if (WorkflowDescriptionsSupported != other.WorkflowDescriptionsSupported) return false;
      if (NewLicenseApi != other.NewLicenseApi) return false;
      if (NewWopidiscoveryEndpointSupported != other.NewWopidiscoveryEndpointSupported) return false;
      if (WebForceSessionBasedToken != other.WebForceSessionBasedToken) return false;
      if (BasicTierObjectsSupported != other.BasicTierObjectsSupported) return false;
      if (VersionEditorsPropertySupported != other.VersionEditorsPropertySupported) return false;
      if (CheckInExternalChangesSupported != other.CheckInExternalChangesSupported) return false;
      if (SharingCenter1Supported != other.SharingCenter1Supported) return false;
      if (GetFolderContentsApiRequestResponse != other.GetFolderContentsApiRequestResponse) return false;
      if (UixapplicationSchemaV6Supported != other.UixapplicationSchemaV6Supported) return false;
      if (UserAndGroupChanges != other.UserAndGroupChanges) return false;
      if (NativeCoAuthoringReplicationSupported != other.NativeCoAuthoringReplicationSupported) return false;
      if (SeparateDesktopCoAuthoringSetting != other.SeparateDesktopCoAuthoringSetting) return false;
      if (IncomingRequestsViaGrpcOnly != other.IncomingRequestsViaGrpcOnly) return false;
      if (NonStandardDefaultForIisEndpoint != other.NonStandardDefaultForIisEndpoint) return false;
      if (WorkspacePersonalizationSupported != other.WorkspacePersonalizationSupported) return false;
      if (IntegrationPlatform != other.IntegrationPlatform) return false;
      if (CheckInExternalChangesReturnsVisibility != other.CheckInExternalChangesReturnsVisibility) return false;
      // This is the last property comparison. A property that has no line in this chain is ignored
      // by equality, so two messages that differ only in such a property would compare as equal.
      // Any capability added to the message needs its own line here.
      if (GetClientSettingsForDesktopSupported != other.GetClientSettingsForDesktopSupported) return false;
      // The unknown-field sets hold data that was parsed but does not map to a declared field, so
      // two messages with identical known properties still differ if they carried different extra
      // data. The static object.Equals returns true when both sets are null, false when only one
      // is null, and otherwise calls the set's own Equals.
      return Equals(_unknownFields, other._unknownFields);
    }
  }

}

#endregion Designer generated code
