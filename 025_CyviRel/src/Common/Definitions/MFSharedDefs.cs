/*
 * Holds compile-time constants shared across the program: version numbers and version-resource
 * strings in VersionInfo, and COM identity strings in ComGuids, which attributes such as the Guid
 * on IMFManagedReport and IMFSSRSDataSource read. Because they are const, C# copies each value
 * into every assembly that uses it at compile time, so a change only reaches code rebuilt against
 * it. No value here is derived from another, so related values must be edited together.
 */
namespace CyviRel.Common.Definitions  // MFSharedDefs.VersionInfo
{

	/// <summary>
	/// The string forms repeat the integers rather than being built from them: major 25, minor 12,
	/// build 15491 and patch 11 give "25.12.15491.11" and, with underscores, "25_12_15491_11".
	/// Changing one number means updating both strings by hand.
	/// </summary>
	public class VersionInfo
	{
		/// <summary>
		///	Major version as integer (i.e. 9 for v9.0.something).
		/// </summary>
		public const int M_MAJOR_VERSION = 25;
		/// <summary>
		///	Minor version as integer (i.e. 0 for v9.0.something).
		/// </summary>
		public const int M_MINOR_VERSION = 12;
		/// <summary>
		///	Build number as integer.
		/// </summary>
		public const int M_BUILD_NUMBER = 15491;
		/// <summary>
		///	Patch number as integer.
		/// </summary>
		public const int M_PATCH_NUMBER = 11;
		/// <summary>
		///	Version string (i.e. "10.2.3727.0");
		/// </summary>
		public const string M_VERSION_STRING = "25.12.15491.11";
		/// <summary>
		///	Version string (i.e. "10_2_3727_0");
		/// </summary>
		public const string M_VERSION_STRING_WITH_UNDERSCORES = "25_12_15491_11";
		/// <summary>
		///	Version info comments.
		/// </summary>
		public const string M_VERSION_INFO_COMMENTS = "";
		/// <summary>
		/// Version info's company name string.
		/// </summary>
		public const string M_VERSION_INFO_COMPANY_NAME = "M-Files Corporation";
		/// <summary>
		/// Version info's legal copyright string.
		/// </summary>
		public const string M_VERSION_INFO_LEGAL_COPYRIGHT = "Copyright M-Files Corporation";
		/// <summary>
		/// Version info's legal trademarks string.
		/// </summary>
		public const string M_VERSION_INFO_LEGAL_TRADEMARKS = "M-Files is a registered trademark of M-Files Corporation.";
		/// <summary>
		/// Version info's private build string.
		/// </summary>
		public const string M_VERSION_INFO_PRIVATE_BUILD = "";
		/// <summary>
		/// Version info's product name string.
		/// </summary>
		public const string M_VERSION_INFO_PRODUCT_NAME = "M-Files";
		/// <summary>
		/// Version info's special build string.
		/// </summary>
		public const string M_VERSION_INFO_SPECIAL_BUILD = "";
	}
    /// <summary>
    /// Each entry is a GUID in registry form without braces, which the Guid attribute accepts;
    /// attribute arguments must be compile-time constants, so these are const rather than static
    /// readonly. The comment above each entry names the kind of COM item it identifies.
    /// CLSID_STRING_ appears only on coclasses and IID_STRING_ only on interfaces, while
    /// UUID_STRING_ covers interfaces, type libraries and several coclasses. Any other code
    /// declaring or looking up the same item must use the identical value, so editing one here
    /// breaks binding across the COM boundary.
    /// </summary>
    public class ComGuids
    {
		// Interface IMFIdentity
		public const string UUID_STRING_MFIdentityNET = "5E15C7C0-4B0B-58C1-BF1B-0DC4E7AB134E" ;

		// Interface IMFManagedReport
		public const string UUID_STRING_IMFManagedReport = "4FE114D3-DFDD-5EF7-9B71-87603AB856FB" ;

		// Interface IMFSSRSParamDataSource
		public const string UUID_STRING_IMFSSRSParamDataSource = "FB4E8605-6542-5CC9-9DF2-42E0B26C6116" ;

		// TypeLibrary MFManagedReport
		public const string UUID_STRING_MFManagedReport_TypeLib = "F9EC9130-E54A-5DD3-90F5-7D7A27090809" ;

		// CoClass MFReportViewer
		public const string CLSID_STRING_MFReportViewer_SSRS = "088C5015-F1E8-570B-ACA4-28337CFAA5EB" ;

		// TypeLibrary MFPDFConverter
		public const string UUID_STRING_MFPDFConverter_TypeLib = "D1415241-0A66-59D4-A3D2-E6FC8421449D" ;

		// Interface IMFPDFConverter
		public const string UUID_STRING_IMFPDFConverter = "93D6CB6B-B5B5-5052-8B9C-3CCA6B7248A8" ;

		// Interface IMFMSGConverter
		public const string UUID_STRING_IMFMSGConverter = "2BB6963E-4047-5705-A69B-C84F64BE24FF" ;

		// CoClass MFPDFConverter
		public const string CLSID_STRING_MFPDFConverter = "A4C43259-CC27-59D8-BC70-177184C5D474" ;

		// CoClass MFPDFConverter_PDFPermissions
		public const string UUID_STRING_MFPDFConverter_PDFPermissions = "5CF001E8-5678-5DFA-B5E8-1958CC50B934" ;

		// CoClass MFPDFConverter_PDFOptions
		public const string UUID_STRING_MFPDFConverter_PDFOptions = "E124FD4D-B8C3-53D2-9F9D-7BE7058D7BCA" ;

		// TypeLibrary MFVaultSettingsManager
		public const string UUID_STRING_MFVaultSettingsManager_TypeLib = "5647C8BC-8D7F-546A-97F4-985AC12089B4" ;

		// Interface IMFVaultSettingsManager
		public const string UUID_STRING_IMFVaultSettingsManager = "311A8FA0-CC96-5FDA-B81D-AD0C99543902" ;

		// CoClass MFVaultSettingsManager
		public const string CLSID_STRING_MFVaultSettingsManager = "29D8A1D2-7B95-576F-A1B7-B8D549178355" ;

		// CoClass MFVaultSettingsManager_ResolveLoginAccount
		public const string UUID_STRING_MFVaultSettingsManager_ResolveLoginAccount = "3531490F-F4A7-596F-91DA-EA3686A3A0EC" ;

		// Interface IMFReplicationTransport
		public const string UUID_STRING_IMFReplicationTransport = "C722A070-E9BD-5DCD-97C2-89152BD11DE7" ;

		// CoClass MFReplicationTransport
		public const string CLSID_STRING_MFReplicationTransport = "57FFAA3A-4CAB-5138-ADCE-08795B9D0D35" ;

		// Interface IMFReplicationPackageList
		public const string UUID_STRING_IMFReplicationPackageList = "FA51CBA8-AC2A-58A7-B2FD-D6914CA8B229" ;

		// CoClass MFReplicationPackageList
		public const string CLSID_STRING_MFReplicationPackageList = "2CF7B74D-58FD-5734-8154-22F3044C2EE5" ;

		// CoClass MFReplicationTransport_ReplicationPackageInfo
		public const string UUID_STRING_MFReplicationTransport_ReplicationPackageInfo = "0C079DC6-BA6F-5F70-81C5-94180226641C" ;

		// Interface IMFReplicationPackageStatus
		public const string UUID_STRING_MFReplicationPackageStatus = "C2EBD431-03AF-568A-8441-D0863620B0E3" ;

		// Interface IMFSharedLocations
		public const string UUID_STRING_IMFSharedLocations = "96E7D521-F43A-5661-92FB-4A11DCF088FA" ;

		// TypeLibrary MFSharedLocations
		public const string UUID_STRING_MFSharedLocations_TypeLib = "BEEAEB93-F7A0-5FFD-B1C4-13F2F2C5A729" ;

		// CoClass MFSharedLocations
		public const string CLSID_STRING_MFSharedLocations = "6D41C3A8-8897-5E53-9A35-C2A7D024371E" ;

		// TypeLibrary MFAutoCADAddInMgd
		public const string UUID_STRING_MFAutoCADAddInMgd_TypeLib = "F579371E-1C61-5712-988D-42579526E4A0" ;

		// Interface IMFClientAuthentication
		public const string UUID_STRING_IMFClientAuthentication = "C3005A9C-E4FD-554B-9989-1239061BDFE5" ;

		// Interface IMFServerAuthentication
		public const string UUID_STRING_IMFServerAuthentication = "852803B0-AA1C-5E54-964E-19181562B58B" ;

		// Interface IMFAuthenticationPluginBridge
		public const string UUID_STRING_IMFAuthenticationPluginBridge = "5E5890ED-A070-5F0A-8899-C57E7437230D" ;

		// CoClass MFAuthenticationPluginBridge
		public const string CLSID_STRING_MFAuthenticationPluginBridge = "8D299836-BF9F-5D20-8477-530F8859EA5B" ;

		// TypeLibrary MFAuthenticationProvidersCore
		public const string UUID_STRING_MFAuthenticationProvidersCore_TypeLib = "53B00A7B-DC4F-5C09-8E12-1AD02E7358BD" ;

		// Interface IMFStringDictionary
		public const string UUID_STRING_IMFStringDictionary = "D8B7E8E8-90F2-5CA1-9148-BCDB04A2A0F6" ;

		// CoClass MFStringDictionary
		public const string CLSID_STRING_MFStringDictionary = "91B14C9C-90D4-5F3B-9E81-90A27B819E7A" ;

		// Interface IMFStringList
		public const string UUID_STRING_IMFStringList = "113ED431-9CC6-57FC-8164-0442F4855850" ;

		// CoClass MFStringList
		public const string CLSID_STRING_MFStringList = "F79B8BB6-ADAD-5717-8BD6-2AAC692F8E37" ;

		// TypeLibrary MFAuthenticationProviders
		public const string UUID_STRING_MFAuthenticationProviders_TypeLib = "900B4E08-2B64-59A5-985F-4E9004ED38E1" ;

		// TypeLibrary MFAuthenticationProvidersOAuth
		public const string UUID_STRING_MFAuthenticationProvidersOAuth_TypeLib = "6FF36CD4-E595-5040-8C19-49648E6366BF" ;

		// TypeLibrary MFAuthenticationPluginBridge
		public const string UUID_STRING_MFAuthenticationPluginBridge_TypeLib = "C2A84EB6-A5FD-5C7B-9048-032049E3A785" ;

		// TypeLibrary MFAuthenticationProvidersLDAP
		public const string UUID_STRING_MFAuthenticationProvidersLDAP_TypeLib = "967DEC31-1B4C-5C4A-98FB-083C752FFF01" ;

		// Interface IMFSamlLoginHelper
		public const string UUID_STRING_IMFSamlLoginHelper = "81ED79E8-46AC-5ADB-B245-845F3CD0516A" ;

		// CoClass MFSamlLoginHelper
		public const string CLSID_STRING_MFSamlLoginHelper = "1A92556B-45A5-5649-8935-74163DFECB45" ;

		// TypeLibrary MFSamlLoginHelper
		public const string UUID_STRING_MFSamlLoginHelper_TypeLib = "E948B327-1613-5F10-8413-A54B393F98F0" ;

		// TypeLibrary MFReplicationTransport
		public const string UUID_STRING_MFReplicationTransport_TypeLib = "22EC4F97-723E-5D60-B960-704B5A35524F" ;

		// TypeLibrary MFSynchronizationProviders
		public const string UUID_STRING_MFSynchronizationProviders_TypeLib = "3411077F-E3C1-52FF-AC93-8B8DD12036E5" ;

		// TypeLibrary MFSynchronizationPluginBridge
		public const string UUID_STRING_MFSynchronizationPluginBridge_TypeLib = "8FC3170B-2C49-53B6-A357-2CD83E835909" ;

		// CoClass MFSynchronizationPluginBridge
		public const string CLSID_STRING_MFSynchronizationPluginBridge = "E0D3C896-C869-5DF0-B26F-37D7EF7E1A84" ;

		// Interface IMFSynchronizationPluginBridge
		public const string UUID_STRING_IMFSynchronizationPluginBridge = "17A29E32-77A9-50AB-9E35-D3B3D8AD1BC1" ;

		// TypeLibrary MFSynchronizationProvidersAzureAD
		public const string UUID_STRING_MFSynchronizationProvidersAzureAD_TypeLib = "C8F6FD7D-93D6-504A-9600-BADF350FC5C2" ;

		// TypeLibrary MFSynchronizationProvidersLDAP
		public const string UUID_STRING_MFSynchronizationProvidersLDAP_TypeLib = "DF9C0CCB-547F-57A7-86E8-3B9DEB00939D" ;

		// Interface IMFSynchronization
		public const string UUID_STRING_IMFSynchronization = "28E7E8C3-88B9-5CA0-A604-9D50A0EF3419" ;

		// Interface IMFSynchronizationStringList
		public const string UUID_STRING_IMFSynchronizationStringList = "3E3699CC-CAFF-5D22-BCAB-046921BCC7B9" ;

		// CoClass MFSynchronizationStringList
		public const string CLSID_STRING_MFSynchronizationStringList = "C83703D5-F377-50AC-877D-7D58F46543AF" ;

		// Interface IMFSynchronizationStringDictionary
		public const string UUID_STRING_IMFSynchronizationStringDictionary = "20A32F48-44EE-5C41-B75A-23DB1AAB1F35" ;

		// CoClass MFSynchronizationStringDictionary
		public const string CLSID_STRING_MFSynchronizationStringDictionary = "E6C16E34-78FB-589C-8CEB-317D9D30C95B" ;

		// CoClass MFSynchronization_ExternalGroupImportMode
		public const string UUID_STRING_MFSynchronization_ExternalGroupImportMode = "0F4C51E5-F1A7-5E05-9F74-BA45651A6528" ;

		// TypeLibrary MFClientLib
		public const string UUID_STRING_MFClientLib_TypeLib = "CDDF8DC2-3F4F-5330-9320-7F416090C7BD" ;

		// TypeLibrary FileExtractor_MFFileInformationExtractor
		public const string UUID_STRING_FileExtractor_MFFileInformationExtractor_TypeLib = "392CEDF5-74A4-57AB-A085-A5E55E81BD9C" ;

		// CoClass FileExtractor_FieldType
		public const string UUID_STRING_FileExtractor_FieldType = "2D2E55E5-45AF-555C-805E-87A918841FF8" ;

		// CoClass FileExtractor_EmailImportance
		public const string UUID_STRING_FileExtractor_EmailImportance = "8DAEE03A-148C-52C1-AA06-78BA1FE15F2D" ;

		// CoClass FileExtractor_EmailSensitivity
		public const string UUID_STRING_FileExtractor_EmailSensitivity = "5F1E36C4-94B7-5352-87F9-A77B20555BF4" ;

		// CoClass FileExtractor_FileType
		public const string UUID_STRING_FileExtractor_FileType = "9A214804-AE19-568C-AF40-5CEE7BB19205" ;

		// CoClass FileExtractor_FileInformation
		public const string CLSID_STRING_FileExtractor_FileInformation = "C1D1B428-FB8C-540B-B618-974CC042CF95" ;

		// Interface FileExtractor_IMFFileInformation
		public const string IID_STRING_FileExtractor_IMFFileInformation = "6A05A4E9-9DD3-5A61-92D9-5AA788762DE0" ;

		// CoClass FileExtractor_FileInformationExtractor
		public const string CLSID_STRING_FileExtractor_FileInformationExtractor = "C7655F21-B9B3-5D31-BB07-1892F19CF4A6" ;

		// Interface FileExtractor_IMFFileInformationExtractor
		public const string IID_STRING_FileExtractor_IMFFileInformationExtractor = "D38CF2F6-2031-555A-B20D-2175E2556568" ;

		// TypeLibrary FileMetadataSync
		public const string UUID_STRING_FileMetadataSync_TypeLib = "109798FC-27C9-5D07-846D-D2EC3E732EDE" ;

		// Interface FileMetadataSync_IFileMetadataUpdater
		public const string IID_STRING_FileMetadataSync_IFileMetadataUpdater = "23415A26-0B9A-5B54-946B-FDBD73159EA5" ;

		// CoClass FileMetadataSync_FileMetadataUpdater
		public const string CLSID_STRING_FileMetadataSync_FileMetadataUpdater = "A5297B03-8FB4-5B71-9EC5-FE89487FE186" ;

		// TypeLibrary MFAnalytics
		public const string UUID_STRING_MFAnalytics_TypeLib = "7274D027-B01A-59F1-A2D2-B5E6855B7233" ;

		// CoClass MFAnalytics_TelemetryChannelMode
		public const string UUID_STRING_MFAnalytics_TelemetryChannelMode = "82A903A9-1DBE-5F8F-B927-8FAE98828515" ;

		// CoClass MFAnalytics_DebugLogMode
		public const string UUID_STRING_MFAnalytics_DebugLogMode = "5145B593-6B07-53A6-B276-3CF242BC0D88" ;

		// Interface MFAnalytics_IAnalytics
		public const string IID_STRING_MFAnalytics_IAnalytics = "5635EFA1-C396-5267-88B6-BB5A43FBF2BC" ;

		// CoClass MFAnalytics_Analytics
		public const string CLSID_STRING_MFAnalytics_Analytics = "F2413C90-D990-5690-A3C8-2A4FA05AC9C7" ;

		// TypeLibrary MFExternalMailSources
		public const string UUID_STRING_MFExternalMailSources_TypeLib = "E9DCA053-4F69-5696-AEF9-BC07203D0020" ;

		// Interface IExternalMailSourceAuthJson
		public const string UUID_STRING_IExternalMailSourceAuthJson = "08071914-0595-5BD8-ACBD-5F6C1315D51D" ;

		// Interface IExternalMailSourceAuthFactoryJson
		public const string UUID_STRING_IExternalMailSourceAuthFactoryJson = "5FCB0D6A-CB13-59E8-BF9C-3AEE1A30C4B0" ;

		// Interface IExternalMailSourceJson
		public const string UUID_STRING_IExternalMailSourceJson = "3A218931-D895-50C9-848D-B7B9081FB14B" ;

		// Interface IExternalMailSource
		public const string UUID_STRING_IExternalMailSource = "93E10255-7331-53DC-B2B0-ECB29E055F54" ;

		// Interface IExternalMailSourceFactoryJson
		public const string UUID_STRING_IExternalMailSourceFactoryJson = "71B6A1EA-3A42-5CB3-9568-5614F091D2B5" ;

		// Interface IExternalMailSourceFactory
		public const string UUID_STRING_IExternalMailSourceFactory = "0FE38938-91A2-57D4-A02B-45EF7634AD91" ;

		// CoClass ExternalMailSourceAuthFactory
		public const string CLSID_STRING_ExternalMailSourceAuthFactory = "8DC42AC6-C338-5FF5-BFEF-38871F2C1593" ;

		// CoClass ExternalMailSourceAuthBasic
		public const string CLSID_STRING_ExternalMailSourceAuthBasic = "B9BE76D2-2B5B-5835-AF2B-90385EE229E3" ;

		// CoClass ExternalMailSourceAuthGoogle
		public const string CLSID_STRING_ExternalMailSourceAuthGoogle = "96E95FB3-4834-552A-9B1E-29090BB060F4" ;

		// CoClass ExternalMailSourceAuthMicrosoft
		public const string CLSID_STRING_ExternalMailSourceAuthMicrosoft = "4FEFB03F-CA01-5DF4-A39B-BB977B3D47D5" ;

		// CoClass ExternalMailSourceFactory
		public const string CLSID_STRING_ExternalMailSourceFactory = "60EE63B8-B70F-5A2E-93AE-7E14490920FA" ;

		// CoClass ExternalMailSourceGoogleMail
		public const string CLSID_STRING_ExternalMailSourceGoogleMail = "89EF6AB5-3F3D-59BB-A7BF-C4C546B2157E" ;

		// CoClass ExternalMailSourceImap4
		public const string CLSID_STRING_ExternalMailSourceImap4 = "30FDC3F5-B3B3-51E5-981E-B786A18ADA4B" ;

		// CoClass ExternalMailSourceOffice365Online
		public const string CLSID_STRING_ExternalMailSourceOffice365Online = "AC8B5223-388B-5F3E-9D41-2947A7B1E5E6" ;

		// Interface IExternalMailSourcesModule
		public const string UUID_STRING_IExternalMailSourcesModule = "D8845C76-3557-5E9F-AC1E-6D42E82F808A" ;

		// CoClass ExternalMailSourcesModule
		public const string CLSID_STRING_ExternalMailSourcesModule = "92985CA4-00DE-5FF0-9370-98602C084901" ;
    }
}
