using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;

namespace CyviRel
{
	[DebuggerDisplay("{ToString(),nq}")]
	public sealed partial class ServerVaultCapabilities : IMessage<ServerVaultCapabilities>, IMessage, IEquatable<ServerVaultCapabilities>, IDeepCloneable<ServerVaultCapabilities>, IBufferMessage
	{
		private UnknownFieldSet _unknownFields;

		public const int VaultLoginAccountsFieldNumber = 1;
		private bool vaultLoginAccounts_;

		public const int PublicLinkSharingFieldNumber = 2;
		private bool publicLinkSharing_;

		public const int LatestVersionPublicLinkSharingFieldNumber = 3;
		private bool latestVersionPublicLinkSharing_;

		public const int FacetSearchFieldNumber = 4;
		private bool facetSearch_;

		public const int PropertyDefSearchabilityFieldNumber = 5;
		private bool propertyDefSearchability_;

		public const int AutomaticMetadataFieldNumber = 6;
		private bool automaticMetadata_;

		public const int FileStreamingFieldNumber = 7;
		private bool fileStreaming_;

		public const int SearchOptions2FieldNumber = 8;
		private bool searchOptions2_;

		public const int JsonExtApplicationsFieldNumber = 9;
		private bool jsonExtApplications_;

		public const int SearchReferencedValueListItemsFieldNumber = 10;
		private bool searchReferencedValueListItems_;

		public const int GetTextContentWithOptionsFieldNumber = 11;
		private bool getTextContentWithOptions_;

		public const int ExternalRepositoryObjectMigrationFieldNumber = 12;
		private bool externalRepositoryObjectMigration_;

		public const int ClientHttpApiFieldNumber = 13;
		private bool clientHttpApi_;

		public const int ReverseGroupingLevelFieldNumber = 14;
		private bool reverseGroupingLevel_;

		public const int ReplicationConfigurationIdFieldNumber = 15;
		private bool replicationConfigurationId_;

		public const int DetectTextLanguageFieldNumber = 16;
		private bool detectTextLanguage_;

		public const int AsyncNaclChangePropagationFieldNumber = 17;
		private bool asyncNaclChangePropagation_;

		public const int ObjectDataRetrievalInChunksFieldNumber = 18;
		private bool objectDataRetrievalInChunks_;

		public const int AsyncTasksRetrievalFieldNumber = 19;
		private bool asyncTasksRetrieval_;

		public const int FindDuplicatesFieldNumber = 20;
		private bool findDuplicates_;

		public const int FavorFullTextSearchFieldNumber = 21;
		private bool favorFullTextSearch_;

		public const int ApplicationTaskQueueFieldNumber = 22;
		private bool applicationTaskQueue_;

		public const int ObjectPermissionsForClientFieldNumber = 23;
		private bool objectPermissionsForClient_;

		public const int UndeleteUserAccountByGuidFieldNumber = 24;
		private bool undeleteUserAccountByGuid_;

		public const int UseUserVisibleAclinSearchesFieldNumber = 25;
		private bool useUserVisibleAclinSearches_;

		public const int NamedValueStorageConflictDetectionFieldNumber = 26;
		private bool namedValueStorageConflictDetection_;

		public const int HierarchicalObjectTypePropertiesFieldNumber = 27;
		private bool hierarchicalObjectTypeProperties_;

		public const int EmbeddedUiForSharePointFieldNumber = 28;
		private bool embeddedUiForSharePoint_;

		public const int EmbeddedUiForSalesforceCrmFieldNumber = 29;
		private bool embeddedUiForSalesforceCrm_;

		public const int AsyncModifyObjectClassFieldNumber = 30;
		private bool asyncModifyObjectClass_;

		public const int SettingsManagerFieldNumber = 31;
		private bool settingsManager_;

		public const int WebUserInterfaceFieldNumber = 32;
		private bool webUserInterface_;

		public const int RemoveFromRecentlyAccessedFieldNumber = 33;
		private bool removeFromRecentlyAccessed_;

		public const int PlainTextPasswordMethodsFieldNumber = 34;
		private bool plainTextPasswordMethods_;

		public const int OcrAutomaticLanguageDetectionFieldNumber = 35;
		private bool ocrAutomaticLanguageDetection_;

		public const int GroundLinkFieldNumber = 36;
		private bool groundLink_;

		public const int AsyncAaclChangePropagationFieldNumber = 37;
		private bool asyncAaclChangePropagation_;

		public const int GoogleIntegrationSupportedFieldNumber = 38;
		private bool googleIntegrationSupported_;

		public const int DocumentCompareFieldNumber = 39;
		private bool documentCompare_;

		public const int FullControlVaultUserCanModifyCodeFieldNumber = 40;
		private bool fullControlVaultUserCanModifyCode_;

		public const int BroadcastRequestSupportedFieldNumber = 41;
		private bool broadcastRequestSupported_;

		public const int EmbeddedUiForArcGisFieldNumber = 42;
		private bool embeddedUiForArcGis_;

		public const int SearchInExternalViewFolderFieldNumber = 43;
		private bool searchInExternalViewFolder_;

		public const int AutomaticSemanticAliasFieldNumber = 44;
		private bool automaticSemanticAlias_;

		public const int AutomaticOnlineTransitionFieldNumber = 45;
		private bool automaticOnlineTransition_;

		public const int VaultServerAttachmentsFieldNumber = 46;
		private bool vaultServerAttachments_;

		public const int ReplicationPackageListAndRemoveFieldNumber = 47;
		private bool replicationPackageListAndRemove_;

		public const int PluginReplicationAllowedForVaultAdminFieldNumber = 48;
		private bool pluginReplicationAllowedForVaultAdmin_;

		public const int RecurringNotificationsFieldNumber = 49;
		private bool recurringNotifications_;

		public const int RemoveWorkflowsFieldNumber = 50;
		private bool removeWorkflows_;

		public const int JsonedWorkflowsAdminFieldNumber = 51;
		private bool jsonedWorkflowsAdmin_;

		public const int TlsCertificatesFieldNumber = 52;
		private bool tlsCertificates_;

		public const int AttachVaultOptionsAsJsonFieldNumber = 53;
		private bool attachVaultOptionsAsJson_;

		public const int WebClientSendsTelemetryDataFieldNumber = 54;
		private bool webClientSendsTelemetryData_;

		public const int GroundLinkEotFieldNumber = 55;
		private bool groundLinkEot_;

		public const int VaultAccessRights64BitsFieldNumber = 56;
		private bool vaultAccessRights64Bits_;

		public const int VaultRoleManagePrivateViewsFieldNumber = 57;
		private bool vaultRoleManagePrivateViews_;

		public const int ExcludeVaultsUserCannotAccessFieldNumber = 58;
		private bool excludeVaultsUserCannotAccess_;

		public const int FindDuplicatesOfObjVerFieldNumber = 59;
		private bool findDuplicatesOfObjVer_;

		public const int AddObjectWithFilesFieldNumber = 60;
		private bool addObjectWithFiles_;

		public const int FolderUistateOperationsOfViewFieldNumber = 61;
		private bool folderUistateOperationsOfView_;

		public const int LongSmtpnotificationPasswordSupportedFieldNumber = 62;
		private bool longSmtpnotificationPasswordSupported_;

		public const int CanChangePermissionsObjectCapabilityFieldNumber = 63;
		private bool canChangePermissionsObjectCapability_;

		public const int AddNewVersionBasedOnConflictObjectFieldNumber = 64;
		private bool addNewVersionBasedOnConflictObject_;

		public const int ReadingReplicationPackagesFromNewLocationSupportedFieldNumber = 65;
		private bool readingReplicationPackagesFromNewLocationSupported_;

		public const int WritingReplicationPackagesToNewLocationSupportedFieldNumber = 66;
		private bool writingReplicationPackagesToNewLocationSupported_;

		public const int VaultHealthCheckSupportedFieldNumber = 67;
		private bool vaultHealthCheckSupported_;

		public const int AllowAllSeeDeletedConflictObjectsFieldNumber = 68;
		private bool allowAllSeeDeletedConflictObjects_;

		public const int AutomaticConflictResolutionFieldNumber = 69;
		private bool automaticConflictResolution_;

		public const int SharePrivateViewsFieldNumber = 70;
		private bool sharePrivateViews_;

		public const int ExternalMailSourceOauthProxySupportedFieldNumber = 71;
		private bool externalMailSourceOauthProxySupported_;

		public const int AsyncTasksRangeApiFieldNumber = 72;
		private bool asyncTasksRangeApi_;

		public const int SharedLinkBasedWopioperationsFieldNumber = 73;
		private bool sharedLinkBasedWopioperations_;

		public const int AdvancedPasswordHashesFieldNumber = 74;
		private bool advancedPasswordHashes_;

		public const int AnonymousAuthenticationSupportedFieldNumber = 75;
		private bool anonymousAuthenticationSupported_;

		public const int GetDefaultReplicationConfigurationSupportedFieldNumber = 76;
		private bool getDefaultReplicationConfigurationSupported_;

		public const int ObjectVersionDataRequestWithIdentityTypeSupportedFieldNumber = 77;
		private bool objectVersionDataRequestWithIdentityTypeSupported_;

		public const int RsaAesEncryptionFieldNumber = 78;
		private bool rsaAesEncryption_;

		public const int IndexerMonitoringStatusFieldNumber = 79;
		private bool indexerMonitoringStatus_;

		public const int GreenLightsSupportedFieldNumber = 80;
		private bool greenLightsSupported_;

		public const int AllowCodeModificationWithValidSignatureSupportedFieldNumber = 81;
		private bool allowCodeModificationWithValidSignatureSupported_;

		public const int MdccResolvedOnServerFieldNumber = 82;
		private bool mdccResolvedOnServer_;

		public const int NewWebWopicoAuthoringSupportedFieldNumber = 83;
		private bool newWebWopicoAuthoringSupported_;

		public const int GetVaultSessionInfoSupportedFieldNumber = 84;
		private bool getVaultSessionInfoSupported_;

		public const int EventLogSavedSearchesFieldNumber = 85;
		private bool eventLogSavedSearches_;

		public const int AllowSysAdminUnsignedCodeModificationSupportedFieldNumber = 86;
		private bool allowSysAdminUnsignedCodeModificationSupported_;

		public const int VaultAppDependenciesSupportedFieldNumber = 87;
		private bool vaultAppDependenciesSupported_;

		public const int DatasetDeletedConditionSupportedFieldNumber = 88;
		private bool datasetDeletedConditionSupported_;

		public const int UnifiedPasswordHashesFieldNumber = 89;
		private bool unifiedPasswordHashes_;

		public const int SetPropertiesWithMissingRequiredParamsSupportedFieldNumber = 90;
		private bool setPropertiesWithMissingRequiredParamsSupported_;

		public const int IndexManagementEnabledFieldNumber = 91;
		private bool indexManagementEnabled_;

		public const int SearchResultsSortingFieldNumber = 92;
		private bool searchResultsSorting_;

		public const int PropertyActionStateTransitionTimeFieldNumber = 93;
		private bool propertyActionStateTransitionTime_;

		public const int SetNewWebAsDefaultClientSupportedFieldNumber = 94;
		private bool setNewWebAsDefaultClientSupported_;

		public const int IgnoreVaultExternalDataConnectionPointsFieldNumber = 95;
		private bool ignoreVaultExternalDataConnectionPoints_;

		public const int AddUserReturnsTasksBeforeLoginFieldNumber = 96;
		private bool addUserReturnsTasksBeforeLogin_;

		public const int CyviRelLinkSupportedFieldNumber = 97;
		private bool cyviRelLinkSupported_;

		public const int CanVerifyVaultAppSignatureFieldNumber = 98;
		private bool canVerifyVaultAppSignature_;

		public const int AllowSignedCodeInImportSupportedFieldNumber = 99;
		private bool allowSignedCodeInImportSupported_;

		public const int ValueListItemSearchPropertyConditionsFieldNumber = 100;
		private bool valueListItemSearchPropertyConditions_;

		public const int AdditivePermissionsViaAutomaticAclcomponentsFieldNumber = 101;
		private bool additivePermissionsViaAutomaticAclcomponents_;

		public const int SetDefaultViewFromMyFilteredViewsSupportedFieldNumber = 102;
		private bool setDefaultViewFromMyFilteredViewsSupported_;

		public const int SetPropertiesExSupportedFieldNumber = 103;
		private bool setPropertiesExSupported_;

		public const int SearchResultsSortingBySearchEngineFieldNumber = 104;
		private bool searchResultsSortingBySearchEngine_;

		public const int AsyncTaskHierarchyWaitSupportedFieldNumber = 105;
		private bool asyncTaskHierarchyWaitSupported_;

		public const int VaultLevelOptimizationJobsFieldNumber = 106;
		private bool vaultLevelOptimizationJobs_;

		public const int MdccConversionOnServerFieldNumber = 107;
		private bool mdccConversionOnServer_;

		public const int TemplateRequestFilterSupportedFieldNumber = 108;
		private bool templateRequestFilterSupported_;

		public const int ImportViewsWithOlderLastModifiedSupportedFieldNumber = 109;
		private bool importViewsWithOlderLastModifiedSupported_;

		public const int VisitorLinksSupportedFieldNumber = 110;
		private bool visitorLinksSupported_;

		public const int NotificationsModernAuthenticationSupportedFieldNumber = 111;
		private bool notificationsModernAuthenticationSupported_;

		public const int GetMetadataStructureSupportedFieldNumber = 112;
		private bool getMetadataStructureSupported_;

		public const int OptimizeVaultJobAutoCancelFieldNumber = 113;
		private bool optimizeVaultJobAutoCancel_;

		public const int GenerateV2AzureAuthConfSupportedFieldNumber = 114;
		private bool generateV2AzureAuthConfSupported_;

		public const int PreviewThumbnailSupportedFieldNumber = 115;
		private bool previewThumbnailSupported_;

		public const int VaultConnectionQrsettingsFieldNumber = 116;
		private bool vaultConnectionQrsettings_;

		public const int RunExtensionMethodFieldNumber = 117;
		private bool runExtensionMethod_;

		public const int StructureItemGroupsInExportSupportedFieldNumber = 118;
		private bool structureItemGroupsInExportSupported_;

		public const int TeamsAddOnSupportedFieldNumber = 119;
		private bool teamsAddOnSupported_;

		public const int UnifiedLoginSupportedFieldNumber = 120;
		private bool unifiedLoginSupported_;

		public const int HandlingTechnicalCredentialsSupportedFieldNumber = 121;
		private bool handlingTechnicalCredentialsSupported_;

		public const int JsonedVaultBasicSupportedFieldNumber = 122;
		private bool jsonedVaultBasicSupported_;

		public const int GenerateLoginServiceAuthConfFieldNumber = 123;
		private bool generateLoginServiceAuthConf_;

		public const int NewDesktopSupportedFieldNumber = 124;
		private bool newDesktopSupported_;

		public const int GlCommErrorFieldNumber = 125;
		private bool glCommError_;

		public const int RecentlyUsedValuesFieldNumber = 126;
		private bool recentlyUsedValues_;

		public const int AddObjectWithMultipleFilesFieldNumber = 127;
		private bool addObjectWithMultipleFiles_;

		public const int NewGetEffectivePermissionsSupportedFieldNumber = 128;
		private bool newGetEffectivePermissionsSupported_;

		public const int SubFoldersInViewsFieldNumber = 129;
		private bool subFoldersInViews_;

		public const int ManualAadAuthConfMigrationSupportedFieldNumber = 130;
		private bool manualAadAuthConfMigrationSupported_;

		public const int ReverseReferencesInPseudoUserAcesFieldNumber = 131;
		private bool reverseReferencesInPseudoUserAces_;

		public const int EntityVersionCheckingSupportedFieldNumber = 132;
		private bool entityVersionCheckingSupported_;

		public const int FolderDownloadSupportedFieldNumber = 133;
		private bool folderDownloadSupported_;

		public const int UistateForSpecialFoldersSupportedFieldNumber = 134;
		private bool uistateForSpecialFoldersSupported_;

		public const int LatestCommentAsObjectDataSupportedFieldNumber = 135;
		private bool latestCommentAsObjectDataSupported_;

		public const int NativeCoAuthoringSupportedFieldNumber = 136;
		private bool nativeCoAuthoringSupported_;

		public const int WorkflowStateHistoryFieldNumber = 137;
		private bool workflowStateHistory_;

		public const int BlockCyvirelLoginFieldNumber = 138;
		private bool blockCyvirelLogin_;

		public const int CloudManagementApiOperationsFieldNumber = 139;
		private bool cloudManagementApiOperations_;

		public const int ReloadApplicationFieldNumber = 140;
		private bool reloadApplication_;

		public const int WorkflowDescriptionsSupportedFieldNumber = 141;
		private bool workflowDescriptionsSupported_;

		public const int NewLicenseApiFieldNumber = 142;
		private bool newLicenseApi_;

		public const int NewWopidiscoveryEndpointSupportedFieldNumber = 143;
		private bool newWopidiscoveryEndpointSupported_;

		public const int WebForceSessionBasedTokenFieldNumber = 144;
		private bool webForceSessionBasedToken_;

		public const int BasicTierObjectsSupportedFieldNumber = 145;
		private bool basicTierObjectsSupported_;

		public const int VersionEditorsPropertySupportedFieldNumber = 146;
		private bool versionEditorsPropertySupported_;

		public const int CheckInExternalChangesSupportedFieldNumber = 147;
		private bool checkInExternalChangesSupported_;

		public const int SharingCenter1SupportedFieldNumber = 148;
		private bool sharingCenter1Supported_;

		public const int GetFolderContentsApiRequestResponseFieldNumber = 149;
		private bool getFolderContentsApiRequestResponse_;

		public const int UixapplicationSchemaV6SupportedFieldNumber = 150;
		private bool uixapplicationSchemaV6Supported_;

		public const int UserAndGroupChangesFieldNumber = 151;
		private bool userAndGroupChanges_;

		public const int NativeCoAuthoringReplicationSupportedFieldNumber = 152;
		private bool nativeCoAuthoringReplicationSupported_;

		public const int SeparateDesktopCoAuthoringSettingFieldNumber = 153;
		private bool separateDesktopCoAuthoringSetting_;

		public const int IncomingRequestsViaGrpcOnlyFieldNumber = 154;
		private bool incomingRequestsViaGrpcOnly_;

		public const int NonStandardDefaultForIisEndpointFieldNumber = 155;
		private bool nonStandardDefaultForIisEndpoint_;

		public const int WorkspacePersonalizationSupportedFieldNumber = 156;
		private bool workspacePersonalizationSupported_;

		public const int IntegrationPlatformFieldNumber = 157;
		private bool integrationPlatform_;

		public const int CheckInExternalChangesReturnsVisibilityFieldNumber = 158;
		private bool checkInExternalChangesReturnsVisibility_;

		public const int GetClientSettingsForDesktopSupportedFieldNumber = 159;
		private bool getClientSettingsForDesktopSupported_;

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public static MessageParser<ServerVaultCapabilities> Parser { get { return _parser; } }

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
		{
			get { return global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor.MessageTypes[581]; }
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor
		{
			get { return Descriptor; }
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public ServerVaultCapabilities() {
		}
	}
}
