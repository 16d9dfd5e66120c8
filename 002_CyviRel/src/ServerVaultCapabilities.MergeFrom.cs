/*
 * Merges ServerVaultCapabilities messages in the Google.Protobuf style. One overload folds another
 * instance's values into this one, and the other parses encoded input straight into this instance.
 * The instance-to-instance merge walks the boolean flags one by one and copies a flag only when
 * the source holds true. A merge can therefore switch a flag on but never off, and after several
 * merges the result is the union of the true flags. Unknown fields carried by the source are
 * combined into this instance's own set, so they survive a later re-serialization. Both overloads
 * change the receiver in place and return nothing, and the source message is only read.
 */
#pragma warning disable 1591, 0612, 3021, 8981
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
    /// The debugger steps over this method rather than into it, and the second attribute marks it
    /// as tool-generated, so hand edits here must be kept in step with the message definition.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ServerVaultCapabilities other) {
      // A null source is treated as "nothing to merge" rather than an error: the call returns
      // without throwing and leaves every flag and the unknown-field set of this instance exactly
      // as they were.
      if (other == null) {
        // Returning here also skips the unknown-field merge at the end, so a null source never
        // allocates or touches _unknownFields.
        return;
      }
      // In proto3 a bool field's default is false, and a false value cannot be told apart from an
      // unset one, so only true is treated as present. Example: this.VaultLoginAccounts = true
      // merged with a source holding false stays true; this = false merged with a source holding
      // true becomes true. The effect is a logical OR per flag.
      if (other.VaultLoginAccounts != false) {
        // The value goes through the property setter, not a backing field, so any logic the setter
        // carries runs for merged values too.
        VaultLoginAccounts = other.VaultLoginAccounts;
      }
      // Each block reads and writes one field only, with no dependency on the blocks before it, so
      // the order of these checks does not affect the result and a block can be moved without
      // changing behaviour.
      if (other.PublicLinkSharing != false) {
        PublicLinkSharing = other.PublicLinkSharing;
      }
      if (other.LatestVersionPublicLinkSharing != false) {
        LatestVersionPublicLinkSharing = other.LatestVersionPublicLinkSharing;
      }
      if (other.FacetSearch != false) {
        FacetSearch = other.FacetSearch;
      }
      if (other.PropertyDefSearchability != false) {
        PropertyDefSearchability = other.PropertyDefSearchability;
      }
      if (other.AutomaticMetadata != false) {
        AutomaticMetadata = other.AutomaticMetadata;
      }
      if (other.FileStreaming != false) {
        FileStreaming = other.FileStreaming;
      }
      if (other.SearchOptions2 != false) {
        SearchOptions2 = other.SearchOptions2;
      }
      // Worked example across several flags: this {FacetSearch = true, FileStreaming = false,
      // JsonExtApplications = false} merged with source {FacetSearch = false, FileStreaming =
      // true, JsonExtApplications = false} gives {true, true, false}. Only the flag that is false
      // on both sides stays false.
      if (other.JsonExtApplications != false) {
        JsonExtApplications = other.JsonExtApplications;
      }
      if (other.SearchReferencedValueListItems != false) {
        SearchReferencedValueListItems = other.SearchReferencedValueListItems;
      }
      if (other.GetTextContentWithOptions != false) {
        GetTextContentWithOptions = other.GetTextContentWithOptions;
      }
      if (other.ExternalRepositoryObjectMigration != false) {
        ExternalRepositoryObjectMigration = other.ExternalRepositoryObjectMigration;
      }
      if (other.ClientHttpApi != false) {
        ClientHttpApi = other.ClientHttpApi;
      }
      if (other.ReverseGroupingLevel != false) {
        ReverseGroupingLevel = other.ReverseGroupingLevel;
      }
      if (other.ReplicationConfigurationId != false) {
        ReplicationConfigurationId = other.ReplicationConfigurationId;
      }
      if (other.DetectTextLanguage != false) {
        DetectTextLanguage = other.DetectTextLanguage;
      }
      if (other.AsyncNaclChangePropagation != false) {
        AsyncNaclChangePropagation = other.AsyncNaclChangePropagation;
      }
      if (other.ObjectDataRetrievalInChunks != false) {
        ObjectDataRetrievalInChunks = other.ObjectDataRetrievalInChunks;
      }
      if (other.AsyncTasksRetrieval != false) {
        AsyncTasksRetrieval = other.AsyncTasksRetrieval;
      }
      // FindDuplicates and the later FindDuplicatesOfObjVer are separate fields with separate
      // blocks. Merging a true for one never sets or clears the other.
      if (other.FindDuplicates != false) {
        FindDuplicates = other.FindDuplicates;
      }
      if (other.FavorFullTextSearch != false) {
        FavorFullTextSearch = other.FavorFullTextSearch;
      }
      if (other.ApplicationTaskQueue != false) {
        ApplicationTaskQueue = other.ApplicationTaskQueue;
      }
      if (other.ObjectPermissionsForClient != false) {
        ObjectPermissionsForClient = other.ObjectPermissionsForClient;
      }
      if (other.UndeleteUserAccountByGuid != false) {
        UndeleteUserAccountByGuid = other.UndeleteUserAccountByGuid;
      }
      if (other.UseUserVisibleAclinSearches != false) {
        UseUserVisibleAclinSearches = other.UseUserVisibleAclinSearches;
      }
      if (other.NamedValueStorageConflictDetection != false) {
        NamedValueStorageConflictDetection = other.NamedValueStorageConflictDetection;
      }
      if (other.HierarchicalObjectTypeProperties != false) {
        HierarchicalObjectTypeProperties = other.HierarchicalObjectTypeProperties;
      }
      if (other.EmbeddedUiForSharePoint != false) {
        EmbeddedUiForSharePoint = other.EmbeddedUiForSharePoint;
      }
      if (other.EmbeddedUiForSalesforceCrm != false) {
        EmbeddedUiForSalesforceCrm = other.EmbeddedUiForSalesforceCrm;
      }
      // A flag cannot be cleared through MergeFrom. To turn off a flag that is already true,
      // assign false to the property directly; merging a source where it is false leaves it true.
      if (other.AsyncModifyObjectClass != false) {
        AsyncModifyObjectClass = other.AsyncModifyObjectClass;
      }
      if (other.SettingsManager != false) {
        SettingsManager = other.SettingsManager;
      }
      if (other.WebUserInterface != false) {
        WebUserInterface = other.WebUserInterface;
      }
      if (other.RemoveFromRecentlyAccessed != false) {
        RemoveFromRecentlyAccessed = other.RemoveFromRecentlyAccessed;
      }
      if (other.PlainTextPasswordMethods != false) {
        PlainTextPasswordMethods = other.PlainTextPasswordMethods;
      }
      if (other.OcrAutomaticLanguageDetection != false) {
        OcrAutomaticLanguageDetection = other.OcrAutomaticLanguageDetection;
      }
      if (other.GroundLink != false) {
        GroundLink = other.GroundLink;
      }
      if (other.AsyncAaclChangePropagation != false) {
        AsyncAaclChangePropagation = other.AsyncAaclChangePropagation;
      }
      if (other.GoogleIntegrationSupported != false) {
        GoogleIntegrationSupported = other.GoogleIntegrationSupported;
      }
      if (other.DocumentCompare != false) {
        DocumentCompare = other.DocumentCompare;
      }
      if (other.FullControlVaultUserCanModifyCode != false) {
        FullControlVaultUserCanModifyCode = other.FullControlVaultUserCanModifyCode;
      }
      // Because each flag is an OR, merging sources A then B gives the same flags as B then A.
      // Merging the same source twice gives the same flags as merging it once. Callers can fold
      // any number of capability messages together in any order.
      if (other.BroadcastRequestSupported != false) {
        BroadcastRequestSupported = other.BroadcastRequestSupported;
      }
      if (other.EmbeddedUiForArcGis != false) {
        EmbeddedUiForArcGis = other.EmbeddedUiForArcGis;
      }
      if (other.SearchInExternalViewFolder != false) {
        SearchInExternalViewFolder = other.SearchInExternalViewFolder;
      }
      if (other.AutomaticSemanticAlias != false) {
        AutomaticSemanticAlias = other.AutomaticSemanticAlias;
      }
      if (other.AutomaticOnlineTransition != false) {
        AutomaticOnlineTransition = other.AutomaticOnlineTransition;
      }
      if (other.VaultServerAttachments != false) {
        VaultServerAttachments = other.VaultServerAttachments;
      }
      if (other.ReplicationPackageListAndRemove != false) {
        ReplicationPackageListAndRemove = other.ReplicationPackageListAndRemove;
      }
      if (other.PluginReplicationAllowedForVaultAdmin != false) {
        PluginReplicationAllowedForVaultAdmin = other.PluginReplicationAllowedForVaultAdmin;
      }
      if (other.RecurringNotifications != false) {
        RecurringNotifications = other.RecurringNotifications;
      }
      if (other.RemoveWorkflows != false) {
        RemoveWorkflows = other.RemoveWorkflows;
      }
      if (other.JsonedWorkflowsAdmin != false) {
        JsonedWorkflowsAdmin = other.JsonedWorkflowsAdmin;
      }
      // The source is only read here, never written, so it can be merged into several targets
      // without being changed.
      if (other.TlsCertificates != false) {
        TlsCertificates = other.TlsCertificates;
      }
      if (other.AttachVaultOptionsAsJson != false) {
        AttachVaultOptionsAsJson = other.AttachVaultOptionsAsJson;
      }
      if (other.WebClientSendsTelemetryData != false) {
        WebClientSendsTelemetryData = other.WebClientSendsTelemetryData;
      }
      if (other.GroundLinkEot != false) {
        GroundLinkEot = other.GroundLinkEot;
      }
      if (other.VaultAccessRights64Bits != false) {
        VaultAccessRights64Bits = other.VaultAccessRights64Bits;
      }
      if (other.VaultRoleManagePrivateViews != false) {
        VaultRoleManagePrivateViews = other.VaultRoleManagePrivateViews;
      }
      if (other.ExcludeVaultsUserCannotAccess != false) {
        ExcludeVaultsUserCannotAccess = other.ExcludeVaultsUserCannotAccess;
      }
      if (other.FindDuplicatesOfObjVer != false) {
        FindDuplicatesOfObjVer = other.FindDuplicatesOfObjVer;
      }
      if (other.AddObjectWithFiles != false) {
        AddObjectWithFiles = other.AddObjectWithFiles;
      }
      if (other.FolderUistateOperationsOfView != false) {
        FolderUistateOperationsOfView = other.FolderUistateOperationsOfView;
      }
      if (other.LongSmtpnotificationPasswordSupported != false) {
        LongSmtpnotificationPasswordSupported = other.LongSmtpnotificationPasswordSupported;
      }
      // If a block is removed or left out for a flag, that flag is silently dropped by this
      // overload: a true in the source would never reach the target, while the stream overload
      // could still set it.
      if (other.CanChangePermissionsObjectCapability != false) {
        CanChangePermissionsObjectCapability = other.CanChangePermissionsObjectCapability;
      }
      if (other.AddNewVersionBasedOnConflictObject != false) {
        AddNewVersionBasedOnConflictObject = other.AddNewVersionBasedOnConflictObject;
      }
      if (other.ReadingReplicationPackagesFromNewLocationSupported != false) {
        ReadingReplicationPackagesFromNewLocationSupported = other.ReadingReplicationPackagesFromNewLocationSupported;
      }
      if (other.WritingReplicationPackagesToNewLocationSupported != false) {
        WritingReplicationPackagesToNewLocationSupported = other.WritingReplicationPackagesToNewLocationSupported;
      }
      if (other.VaultHealthCheckSupported != false) {
        VaultHealthCheckSupported = other.VaultHealthCheckSupported;
      }
      if (other.AllowAllSeeDeletedConflictObjects != false) {
        AllowAllSeeDeletedConflictObjects = other.AllowAllSeeDeletedConflictObjects;
      }
      if (other.AutomaticConflictResolution != false) {
        AutomaticConflictResolution = other.AutomaticConflictResolution;
      }
      if (other.SharePrivateViews != false) {
        SharePrivateViews = other.SharePrivateViews;
      }
      if (other.ExternalMailSourceOauthProxySupported != false) {
        ExternalMailSourceOauthProxySupported = other.ExternalMailSourceOauthProxySupported;
      }
      if (other.AsyncTasksRangeApi != false) {
        AsyncTasksRangeApi = other.AsyncTasksRangeApi;
      }
      if (other.SharedLinkBasedWopioperations != false) {
        SharedLinkBasedWopioperations = other.SharedLinkBasedWopioperations;
      }
      // The `!= false` form is equivalent to testing for true on a bool. It is the same presence
      // test used for every scalar here, comparing against the field's default value.
      if (other.AdvancedPasswordHashes != false) {
        AdvancedPasswordHashes = other.AdvancedPasswordHashes;
      }
      if (other.AnonymousAuthenticationSupported != false) {
        AnonymousAuthenticationSupported = other.AnonymousAuthenticationSupported;
      }
      if (other.GetDefaultReplicationConfigurationSupported != false) {
        GetDefaultReplicationConfigurationSupported = other.GetDefaultReplicationConfigurationSupported;
      }
      if (other.ObjectVersionDataRequestWithIdentityTypeSupported != false) {
        ObjectVersionDataRequestWithIdentityTypeSupported = other.ObjectVersionDataRequestWithIdentityTypeSupported;
      }
      if (other.RsaAesEncryption != false) {
        RsaAesEncryption = other.RsaAesEncryption;
      }
      if (other.IndexerMonitoringStatus != false) {
        IndexerMonitoringStatus = other.IndexerMonitoringStatus;
      }
      if (other.GreenLightsSupported != false) {
        GreenLightsSupported = other.GreenLightsSupported;
      }
      if (other.AllowCodeModificationWithValidSignatureSupported != false) {
        AllowCodeModificationWithValidSignatureSupported = other.AllowCodeModificationWithValidSignatureSupported;
      }
      if (other.MdccResolvedOnServer != false) {
        MdccResolvedOnServer = other.MdccResolvedOnServer;
      }
      if (other.NewWebWopicoAuthoringSupported != false) {
        NewWebWopicoAuthoringSupported = other.NewWebWopicoAuthoringSupported;
      }
      if (other.GetVaultSessionInfoSupported != false) {
        GetVaultSessionInfoSupported = other.GetVaultSessionInfoSupported;
      }
      // All values copied in this method are plain bools, so there is no sub-message to clone and
      // no shared reference between source and target after the merge.
      if (other.EventLogSavedSearches != false) {
        EventLogSavedSearches = other.EventLogSavedSearches;
      }
      if (other.AllowSysAdminUnsignedCodeModificationSupported != false) {
        AllowSysAdminUnsignedCodeModificationSupported = other.AllowSysAdminUnsignedCodeModificationSupported;
      }
      if (other.VaultAppDependenciesSupported != false) {
        VaultAppDependenciesSupported = other.VaultAppDependenciesSupported;
      }
      if (other.DatasetDeletedConditionSupported != false) {
        DatasetDeletedConditionSupported = other.DatasetDeletedConditionSupported;
      }
      if (other.UnifiedPasswordHashes != false) {
        UnifiedPasswordHashes = other.UnifiedPasswordHashes;
      }
      if (other.SetPropertiesWithMissingRequiredParamsSupported != false) {
        SetPropertiesWithMissingRequiredParamsSupported = other.SetPropertiesWithMissingRequiredParamsSupported;
      }
      if (other.IndexManagementEnabled != false) {
        IndexManagementEnabled = other.IndexManagementEnabled;
      }
      if (other.SearchResultsSorting != false) {
        SearchResultsSorting = other.SearchResultsSorting;
      }
      if (other.PropertyActionStateTransitionTime != false) {
        PropertyActionStateTransitionTime = other.PropertyActionStateTransitionTime;
      }
      if (other.SetNewWebAsDefaultClientSupported != false) {
        SetNewWebAsDefaultClientSupported = other.SetNewWebAsDefaultClientSupported;
      }
      if (other.IgnoreVaultExternalDataConnectionPoints != false) {
        IgnoreVaultExternalDataConnectionPoints = other.IgnoreVaultExternalDataConnectionPoints;
      }
      // The method takes no lock. Two threads merging into the same instance at once, or one
      // merging while another reads, see no ordering guarantee between these property writes.
      if (other.AddUserReturnsTasksBeforeLogin != false) {
        AddUserReturnsTasksBeforeLogin = other.AddUserReturnsTasksBeforeLogin;
      }
      if (other.CyviRelLinkSupported != false) {
        CyviRelLinkSupported = other.CyviRelLinkSupported;
      }
      if (other.CanVerifyVaultAppSignature != false) {
        CanVerifyVaultAppSignature = other.CanVerifyVaultAppSignature;
      }
      if (other.AllowSignedCodeInImportSupported != false) {
        AllowSignedCodeInImportSupported = other.AllowSignedCodeInImportSupported;
      }
      if (other.ValueListItemSearchPropertyConditions != false) {
        ValueListItemSearchPropertyConditions = other.ValueListItemSearchPropertyConditions;
      }
      if (other.AdditivePermissionsViaAutomaticAclcomponents != false) {
        AdditivePermissionsViaAutomaticAclcomponents = other.AdditivePermissionsViaAutomaticAclcomponents;
      }
      if (other.SetDefaultViewFromMyFilteredViewsSupported != false) {
        SetDefaultViewFromMyFilteredViewsSupported = other.SetDefaultViewFromMyFilteredViewsSupported;
      }
      if (other.SetPropertiesExSupported != false) {
        SetPropertiesExSupported = other.SetPropertiesExSupported;
      }
      if (other.SearchResultsSortingBySearchEngine != false) {
        SearchResultsSortingBySearchEngine = other.SearchResultsSortingBySearchEngine;
      }
      if (other.AsyncTaskHierarchyWaitSupported != false) {
        AsyncTaskHierarchyWaitSupported = other.AsyncTaskHierarchyWaitSupported;
      }
      if (other.VaultLevelOptimizationJobs != false) {
        VaultLevelOptimizationJobs = other.VaultLevelOptimizationJobs;
      }
      // The Reading… and Writing… replication-package flags a few blocks earlier are also
      // independent, so a source may turn on one without the other and the target keeps whatever
      // it already had for the second.
      if (other.MdccConversionOnServer != false) {
        MdccConversionOnServer = other.MdccConversionOnServer;
      }
      if (other.TemplateRequestFilterSupported != false) {
        TemplateRequestFilterSupported = other.TemplateRequestFilterSupported;
      }
      if (other.ImportViewsWithOlderLastModifiedSupported != false) {
        ImportViewsWithOlderLastModifiedSupported = other.ImportViewsWithOlderLastModifiedSupported;
      }
      if (other.VisitorLinksSupported != false) {
        VisitorLinksSupported = other.VisitorLinksSupported;
      }
      if (other.NotificationsModernAuthenticationSupported != false) {
        NotificationsModernAuthenticationSupported = other.NotificationsModernAuthenticationSupported;
      }
      if (other.GetMetadataStructureSupported != false) {
        GetMetadataStructureSupported = other.GetMetadataStructureSupported;
      }
      if (other.OptimizeVaultJobAutoCancel != false) {
        OptimizeVaultJobAutoCancel = other.OptimizeVaultJobAutoCancel;
      }
      if (other.GenerateV2AzureAuthConfSupported != false) {
        GenerateV2AzureAuthConfSupported = other.GenerateV2AzureAuthConfSupported;
      }
      if (other.PreviewThumbnailSupported != false) {
        PreviewThumbnailSupported = other.PreviewThumbnailSupported;
      }
      if (other.VaultConnectionQrsettings != false) {
        VaultConnectionQrsettings = other.VaultConnectionQrsettings;
      }
      if (other.RunExtensionMethod != false) {
        RunExtensionMethod = other.RunExtensionMethod;
      }
      // A source that has all flags false changes none of the flags in the target, but its unknown
      // fields are still merged below.
      if (other.StructureItemGroupsInExportSupported != false) {
        StructureItemGroupsInExportSupported = other.StructureItemGroupsInExportSupported;
      }
      if (other.TeamsAddOnSupported != false) {
        TeamsAddOnSupported = other.TeamsAddOnSupported;
      }
      if (other.UnifiedLoginSupported != false) {
        UnifiedLoginSupported = other.UnifiedLoginSupported;
      }
      if (other.HandlingTechnicalCredentialsSupported != false) {
        HandlingTechnicalCredentialsSupported = other.HandlingTechnicalCredentialsSupported;
      }
      if (other.JsonedVaultBasicSupported != false) {
        JsonedVaultBasicSupported = other.JsonedVaultBasicSupported;
      }
      if (other.GenerateLoginServiceAuthConf != false) {
        GenerateLoginServiceAuthConf = other.GenerateLoginServiceAuthConf;
      }
      if (other.NewDesktopSupported != false) {
        NewDesktopSupported = other.NewDesktopSupported;
      }
      if (other.GlCommError != false) {
        GlCommError = other.GlCommError;
      }
      if (other.RecentlyUsedValues != false) {
        RecentlyUsedValues = other.RecentlyUsedValues;
      }
      if (other.AddObjectWithMultipleFiles != false) {
        AddObjectWithMultipleFiles = other.AddObjectWithMultipleFiles;
      }
      if (other.NewGetEffectivePermissionsSupported != false) {
        NewGetEffectivePermissionsSupported = other.NewGetEffectivePermissionsSupported;
      }
      // Every flag test here only reads the source's property, so a source built from an empty
      // input (all false) is a valid argument and simply adds nothing.
      if (other.SubFoldersInViews != false) {
        SubFoldersInViews = other.SubFoldersInViews;
      }
      if (other.ManualAadAuthConfMigrationSupported != false) {
        ManualAadAuthConfMigrationSupported = other.ManualAadAuthConfMigrationSupported;
      }
      if (other.ReverseReferencesInPseudoUserAces != false) {
        ReverseReferencesInPseudoUserAces = other.ReverseReferencesInPseudoUserAces;
      }
      if (other.EntityVersionCheckingSupported != false) {
        EntityVersionCheckingSupported = other.EntityVersionCheckingSupported;
      }
      if (other.FolderDownloadSupported != false) {
        FolderDownloadSupported = other.FolderDownloadSupported;
      }
      if (other.UistateForSpecialFoldersSupported != false) {
        UistateForSpecialFoldersSupported = other.UistateForSpecialFoldersSupported;
      }
      if (other.LatestCommentAsObjectDataSupported != false) {
        LatestCommentAsObjectDataSupported = other.LatestCommentAsObjectDataSupported;
      }
      if (other.NativeCoAuthoringSupported != false) {
        NativeCoAuthoringSupported = other.NativeCoAuthoringSupported;
      }
      if (other.WorkflowStateHistory != false) {
        WorkflowStateHistory = other.WorkflowStateHistory;
      }
      if (other.BlockCyvirelLogin != false) {
        BlockCyvirelLogin = other.BlockCyvirelLogin;
      }
      if (other.CloudManagementApiOperations != false) {
        CloudManagementApiOperations = other.CloudManagementApiOperations;
      }
      // Each flag test touches a single field of both messages, so the method's running time grows
      // only with the number of flag blocks and not with the size of either message's unknown
      // data.
      if (other.ReloadApplication != false) {
        ReloadApplication = other.ReloadApplication;
      }
      if (other.WorkflowDescriptionsSupported != false) {
        WorkflowDescriptionsSupported = other.WorkflowDescriptionsSupported;
      }
      if (other.NewLicenseApi != false) {
        NewLicenseApi = other.NewLicenseApi;
      }
      if (other.NewWopidiscoveryEndpointSupported != false) {
        NewWopidiscoveryEndpointSupported = other.NewWopidiscoveryEndpointSupported;
      }
      if (other.WebForceSessionBasedToken != false) {
        WebForceSessionBasedToken = other.WebForceSessionBasedToken;
      }
      if (other.BasicTierObjectsSupported != false) {
        BasicTierObjectsSupported = other.BasicTierObjectsSupported;
      }
      if (other.VersionEditorsPropertySupported != false) {
        VersionEditorsPropertySupported = other.VersionEditorsPropertySupported;
      }
      if (other.CheckInExternalChangesSupported != false) {
        CheckInExternalChangesSupported = other.CheckInExternalChangesSupported;
      }
      if (other.SharingCenter1Supported != false) {
        SharingCenter1Supported = other.SharingCenter1Supported;
      }
      if (other.GetFolderContentsApiRequestResponse != false) {
        GetFolderContentsApiRequestResponse = other.GetFolderContentsApiRequestResponse;
      }
      if (other.UixapplicationSchemaV6Supported != false) {
        UixapplicationSchemaV6Supported = other.UixapplicationSchemaV6Supported;
      }
      // A flag already true in the target is assigned true again when the source also has it true.
      // The value is unchanged either way, but the setter still runs.
      if (other.UserAndGroupChanges != false) {
        UserAndGroupChanges = other.UserAndGroupChanges;
      }
      if (other.NativeCoAuthoringReplicationSupported != false) {
        NativeCoAuthoringReplicationSupported = other.NativeCoAuthoringReplicationSupported;
      }
      if (other.SeparateDesktopCoAuthoringSetting != false) {
        SeparateDesktopCoAuthoringSetting = other.SeparateDesktopCoAuthoringSetting;
      }
      if (other.IncomingRequestsViaGrpcOnly != false) {
        IncomingRequestsViaGrpcOnly = other.IncomingRequestsViaGrpcOnly;
      }
      if (other.NonStandardDefaultForIisEndpoint != false) {
        NonStandardDefaultForIisEndpoint = other.NonStandardDefaultForIisEndpoint;
      }
      if (other.WorkspacePersonalizationSupported != false) {
        WorkspacePersonalizationSupported = other.WorkspacePersonalizationSupported;
      }
      if (other.IntegrationPlatform != false) {
        IntegrationPlatform = other.IntegrationPlatform;
      }
      if (other.CheckInExternalChangesReturnsVisibility != false) {
        CheckInExternalChangesReturnsVisibility = other.CheckInExternalChangesReturnsVisibility;
      }
      // This is the last flag block. Control always falls through to the unknown-field merge
      // afterwards, whether or not any flag was copied.
      if (other.GetClientSettingsForDesktopSupported != false) {
        GetClientSettingsForDesktopSupported = other.GetClientSettingsForDesktopSupported;
      }
      // Unknown fields are entries the parser met but that have no matching property. Combining
      // the source's set into this one keeps that data, so serializing the merged message writes
      // out what either message held. The call returns the set to keep, which is why its result is
      // stored back.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// This overload reads encoded bytes rather than another instance, and like the first it merges
    /// into the current values instead of starting from a fresh message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage parses the input into this instance in place. To get only the stream's
      // values, call this on a newly created message. Malformed input makes the Google.Protobuf
      // parser throw, which can leave this instance holding the fields read so far.
      input.ReadRawMessage(this);
    }
  }
  #endregion
}
#endregion
