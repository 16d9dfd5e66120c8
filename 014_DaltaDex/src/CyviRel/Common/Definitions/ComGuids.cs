/*
 * Holds GUID values as constant strings in the 8-4-4-4-12 hexadecimal form without braces, which
 * is a form Guid.Parse accepts. Because they are const, each value is copied into every assembly
 * that uses it at build time, so a changed value takes effect only after those assemblies are
 * rebuilt. Const strings can also be passed as attribute arguments, which static readonly fields
 * cannot.
 */
namespace CyviRel.Common.Definitions
{
	/// <summary>
	/// The class declares no instance members and serves only as a container; the values are read
	/// as ComGuids.Name.
	/// </summary>
	public class ComGuids
	{
		/// <summary>
		/// The value does not depend on the UUID_STRING, CLSID_STRING or IID_STRING prefix of a
		/// name, and nothing here checks that the values are distinct. To compare values, parse
		/// them into System.Guid: a plain string comparison is case-sensitive, while Guid equality
		/// compares the parsed 128-bit value.
		/// </summary>
		public const string UUID_STRING_MFIdentityNET = "44FAE0A2-BD7B-5C2C-8AE4-836C94131C43";
		public const string UUID_STRING_IMFManagedReport = "40B4F7BA-627C-5B34-A724-120425AB7AF3";
		public const string UUID_STRING_IMFSSRSParamDataSource = "241996E4-385B-56E2-AA5F-28C0C0CB7395";
		public const string UUID_STRING_MFManagedReport_TypeLib = "D048C4B7-783D-58C5-969F-6954A78F88CC";
		public const string CLSID_STRING_MFReportViewer_SSRS = "D621E6F0-FAEC-502D-AEB4-B2D96E14D93D";
		public const string UUID_STRING_MFPDFConverter_TypeLib = "AFABBB93-8F16-5D10-B68B-FFC8F9076D60";
		public const string UUID_STRING_IMFPDFConverter = "30EB0411-A563-5A82-A7AE-D99A7D2C578B";
		public const string UUID_STRING_IMFMSGConverter = "1DD148D3-D931-57AF-B0F6-EC78D536B827";
		public const string CLSID_STRING_MFPDFConverter = "D3B501CE-836E-5630-BFB8-250B1EBAD44C";
		public const string UUID_STRING_MFPDFConverter_PDFPermissions = "E8CE2355-25C6-5ECC-A98C-8B85120228BF";
		public const string UUID_STRING_MFPDFConverter_PDFOptions = "66614134-474E-5FC8-9D98-8B1684B39735";
		public const string UUID_STRING_MFVaultSettingsManager_TypeLib = "AA4D40DA-8C88-5092-80E0-2AF7B712BA3F";
		public const string UUID_STRING_IMFVaultSettingsManager = "F5A2086A-4670-57E7-82E0-03D19ABE1877";
		public const string CLSID_STRING_MFVaultSettingsManager = "F9FD9F2C-C0ED-56AD-9319-53A0DCFDB16E";
		public const string UUID_STRING_MFVaultSettingsManager_ResolveLoginAccount = "6FCDD0F1-3D4B-5F5E-ABB7-638EDF3B7FE1";
		public const string UUID_STRING_IMFReplicationTransport = "3A6E115E-9B1C-58D4-B831-E19CE81AD61C";
		public const string CLSID_STRING_MFReplicationTransport = "958C7B5E-AADD-5F2D-B617-95F320D271CB";
		public const string UUID_STRING_IMFReplicationPackageList = "15D3F35D-E8C8-50A6-9587-3C580546832F";
		public const string CLSID_STRING_MFReplicationPackageList = "5B0DBD3B-474F-559B-ABD8-1FF1F21F1243";
		public const string UUID_STRING_MFReplicationTransport_ReplicationPackageInfo = "D2DEB6B6-6F69-555A-B662-BF4641508D71";
		public const string UUID_STRING_MFReplicationPackageStatus = "80974048-3146-55DA-BA18-C7A2B31155D9";
		public const string UUID_STRING_IMFSharedLocations = "4BBEC8D7-1E50-5BEB-9DD1-4C4A86256813";
		public const string UUID_STRING_MFSharedLocations_TypeLib = "A7413B52-C175-5011-B202-265F2D47F218";
		public const string CLSID_STRING_MFSharedLocations = "D341BA7D-6D08-524D-BEC5-5A43EFB9E9C5";
		public const string UUID_STRING_MFAutoCADAddInMgd_TypeLib = "8AFBC004-9849-5668-8E65-BD5824D6845C";
		public const string UUID_STRING_IMFClientAuthentication = "9993E78B-BEAB-5AB1-9747-6B62F530BF6E";
		public const string UUID_STRING_IMFServerAuthentication = "DE0240F9-5817-559E-AE97-936C0B2B8AD5";
		public const string UUID_STRING_IMFAuthenticationPluginBridge = "1EEC75A6-4125-578B-BEC1-01052A038554";
		public const string CLSID_STRING_MFAuthenticationPluginBridge = "87DFAF18-26E3-53C5-9B13-90494A887081";
		public const string UUID_STRING_MFAuthenticationProvidersCore_TypeLib = "E83FA8CD-26F0-589A-9FA3-604B3C4B7EA2";
		public const string UUID_STRING_IMFStringDictionary = "2E66EE98-C4B6-57C7-A5AD-313BEFEEBD31";
		public const string CLSID_STRING_MFStringDictionary = "BACC279A-3CBC-543F-A6D9-51C384B9BAFF";
		public const string UUID_STRING_IMFStringList = "4293B1F4-57E2-58C8-9D90-2F31374CCB23";
		public const string CLSID_STRING_MFStringList = "5698372E-89DF-521C-B155-72CB6373D917";
		public const string UUID_STRING_MFAuthenticationProviders_TypeLib = "D7794EA2-2253-5E09-8CE5-E3E2F53DDEE2";
		public const string UUID_STRING_MFAuthenticationProvidersOAuth_TypeLib = "254D3278-E957-558B-BE11-BE35D444E67D";
		public const string UUID_STRING_MFAuthenticationPluginBridge_TypeLib = "AD106B70-4A9D-5C33-B4D0-6695B03ECEFD";
		public const string UUID_STRING_MFAuthenticationProvidersLDAP_TypeLib = "5D449C7B-FBF6-50F7-96B7-CE32811E6C0E";
		public const string UUID_STRING_IMFSamlLoginHelper = "F657074D-5CF3-5FF1-B515-A8BF409DA0E5";
		public const string CLSID_STRING_MFSamlLoginHelper = "23811DC0-7769-521F-A1F9-ADFD849163CC";
		public const string UUID_STRING_MFSamlLoginHelper_TypeLib = "926A439F-F1D7-5016-BE25-E091BC9855C7";
		public const string UUID_STRING_MFReplicationTransport_TypeLib = "22D7C5B3-C5A7-5BCB-B858-D1B637348C82";
		public const string UUID_STRING_MFSynchronizationProviders_TypeLib = "62FEAEF0-843A-5D99-A517-7794B44C14E6";
		public const string UUID_STRING_MFSynchronizationPluginBridge_TypeLib = "588CE672-31C8-570E-903E-8BC02BBAB379";
		public const string CLSID_STRING_MFSynchronizationPluginBridge = "C7021035-88BA-539B-90D4-EDCA9CDEAD37";
		public const string UUID_STRING_IMFSynchronizationPluginBridge = "F932D28F-46A6-5A92-B52A-027E33127C51";
		public const string UUID_STRING_MFSynchronizationProvidersAzureAD_TypeLib = "3D05265F-CF1A-51C2-9B9E-90EC53F6438E";
		public const string UUID_STRING_MFSynchronizationProvidersLDAP_TypeLib = "67D5E208-14F1-5E86-B77E-6DDEAF955E04";
		public const string UUID_STRING_IMFSynchronization = "6AE9DE81-707C-5FF8-8DAD-FA58FA9E5166";
		public const string UUID_STRING_IMFSynchronizationStringList = "0EF72DA2-B0FA-5333-87A7-EE5D697067F0";
		public const string CLSID_STRING_MFSynchronizationStringList = "5E2F70CC-9B7A-5D35-84A1-A58E6E484E4A";
		public const string UUID_STRING_IMFSynchronizationStringDictionary = "E5E38DFB-0001-5940-BED4-B58D32E80FE1";
		public const string CLSID_STRING_MFSynchronizationStringDictionary = "C533F6B9-1562-570C-AEE0-07BC9E40A7DA";
		public const string UUID_STRING_MFSynchronization_ExternalGroupImportMode = "72DB8F1D-29D4-5753-BEF2-DA3B47359FA5";
		public const string UUID_STRING_MFClientLib_TypeLib = "C7C9ABA7-6AEE-59E1-B7F6-361A232758F2";
		/// <summary>
		/// Names from here on carry a component part, such as FileExtractor_ or MFAnalytics_,
		/// between the prefix and the item name. The values follow the same format as above.
		/// </summary>
		public const string UUID_STRING_FileExtractor_MFFileInformationExtractor_TypeLib = "AD6491EB-FA92-598B-8E6C-BC77D4301119";
		public const string UUID_STRING_FileExtractor_FieldType = "74D76F79-3DB8-5B45-952D-C699B73BC9A5";
		public const string UUID_STRING_FileExtractor_EmailImportance = "8E86CB9C-27F3-5DC7-87CE-41DBD016D2DB";
		public const string UUID_STRING_FileExtractor_EmailSensitivity = "6B40845F-216E-5DB9-932A-04D265EED0C0";
		public const string UUID_STRING_FileExtractor_FileType = "39C4E887-EC75-5566-B54D-A592A9907592";
		public const string CLSID_STRING_FileExtractor_FileInformation = "8BA989DA-36C2-5A4B-BC1B-922EAA552D8F";
		public const string IID_STRING_FileExtractor_IMFFileInformation = "410E925B-12AB-5BCC-860C-49C070D5B6B3";
		public const string CLSID_STRING_FileExtractor_FileInformationExtractor = "5262E3B0-E4F9-5FE6-AD2A-5FB4D29773A0";
		public const string IID_STRING_FileExtractor_IMFFileInformationExtractor = "2A9CED7E-1B5E-530E-B62B-A04A84B721D0";
		public const string UUID_STRING_FileMetadataSync_TypeLib = "D8EF9A9C-7A0E-5DB5-9012-71CB29DA63E8";
		public const string IID_STRING_FileMetadataSync_IFileMetadataUpdater = "36C4C7A5-2C64-5871-BDA7-0DBEBF99E2F4";
		public const string CLSID_STRING_FileMetadataSync_FileMetadataUpdater = "2C09E5D9-1ABD-5608-9DCE-D5A117551F7F";
		public const string UUID_STRING_MFAnalytics_TypeLib = "C2EA4754-C942-53EB-8E52-1C0AA3C4DBEF";
		public const string UUID_STRING_MFAnalytics_TelemetryChannelMode = "CCB1C318-2E48-5570-BA68-A19E0D9E005F";
		public const string UUID_STRING_MFAnalytics_DebugLogMode = "04A9D76C-658B-5A43-AC96-B6219D5A54A5";
		public const string IID_STRING_MFAnalytics_IAnalytics = "EC3701D7-30CE-593D-A847-C31568FF7692";
		public const string CLSID_STRING_MFAnalytics_Analytics = "F28C8081-B31C-5DF2-8275-2E9195181C65";
		public const string UUID_STRING_MFExternalMailSources_TypeLib = "042283D4-A938-5EAD-B32A-44A37F104E5D";
		public const string UUID_STRING_IExternalMailSourceAuthJson = "C6614A28-C4C8-5D30-A4B3-D02615959BB1";
		public const string UUID_STRING_IExternalMailSourceAuthFactoryJson = "3683A0C8-389A-5A48-8D2F-CED748A82C76";
		public const string UUID_STRING_IExternalMailSourceJson = "8043F033-2A3D-55E1-AB57-41F98B82466F";
		public const string UUID_STRING_IExternalMailSource = "3C7758C4-AC42-5C61-AAC7-0A48E2F12DBA";
		public const string UUID_STRING_IExternalMailSourceFactoryJson = "9E1E4002-3407-5E85-8887-FF477693EA27";
		public const string UUID_STRING_IExternalMailSourceFactory = "F303A8DF-BDFF-5464-BA49-BC147F2BEB6D";
		public const string CLSID_STRING_ExternalMailSourceAuthFactory = "48DD50D2-F04B-5D3C-9C84-0E9490597570";
		public const string CLSID_STRING_ExternalMailSourceAuthBasic = "3B0B20BA-EA00-557F-8871-7DDE47232D20";
		public const string CLSID_STRING_ExternalMailSourceAuthGoogle = "C8492C9C-AF81-53DD-9CEB-35D0E0155E4B";
		public const string CLSID_STRING_ExternalMailSourceAuthMicrosoft = "E737EE8D-5B8B-52DB-837C-8D5C2F66FF79";
		public const string CLSID_STRING_ExternalMailSourceFactory = "91FDCFE0-AE2B-53BD-A492-55647C558B56";
		public const string CLSID_STRING_ExternalMailSourceGoogleMail = "E1974EE1-6555-56B1-9F3E-49D3059E86BF";
		public const string CLSID_STRING_ExternalMailSourceImap4 = "46F953A3-1E2F-58BE-AA80-00D9BF9D41C3";
		public const string CLSID_STRING_ExternalMailSourceOffice365Online = "08AD7FEC-5E0C-560F-AC67-11BF6B39F0A8";
		public const string UUID_STRING_IExternalMailSourcesModule = "CECF4FB4-0428-5615-92F2-A5B62AE9F4E2";
		public const string CLSID_STRING_ExternalMailSourcesModule = "6B4EDB89-AB59-564C-BD42-7E456128020C";
		public const string UUID_STRING_DeclConfig_Mds_Adapter_TypeLib = "47AC0C26-C49D-5096-9B3A-CF724ABD85F5";
		public const string IID_STRING_DeclConfig_Mds_Adapter_IMfServerAdapter = "EC0FBF88-1197-5722-830A-509A69F1963B";
		public const string CLSID_STRING_DeclConfig_Mds_Adapter_CoMfServerAdapter = "3DE4302B-BD8F-5087-B24B-F6877F8E48B0";
	}
}
