using CyviRel.Common.Logging;
using CyviRel.Extensibility;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Authentication;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.IntelligenceServices;
using CyviRel.Extensibility.AtomicIntelligenceProvider;
using CyviRel.Extensibility.Terminologies;
using CyviRel.ExternalConnectorHost.ApplicationHosting;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using static CyviRel.Common.FlaggedFeatures;
using CyviRel.ExternalConnectorHost.GroundLink.CloudAgent;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace CyviRel.ExternalConnectorHost
{
	/// <summary>
	/// The server access provides all services.
	/// </summary>
	public class ServerAccess : MarshalByRefObject,
		IServerAccess, ILicenseOperations, ILogOperations, ITerminologyOperations, IServerCapabilities,
		IIntelligenceServiceOperations, IExternalRepositoryOperations, IObjectIndexerOperations, IApplicationExtensionOperations, IExternalObjectTypeOperations,
		CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting.IMFServerRemotingServiceProvider,
		IBroadcastMessageOperations, IConnectionRelocationOperations, IAnalyticsRelayOperations
	{
		#region Members

		VaultApplicationInfo appInfo = null;

		/// <summary>
		/// Calls MFServer.
		/// </summary>
		IServerVaultDataAccess serverVaultDataAccess = null;

		/// <summary>
		/// The application host.
		/// </summary>
		ApplicationHosting.ApplicationHost ApplicationHost { get; }

		private HttpClient HttpClient { get; }

		public ServerAccess(IServerVaultDataAccess serverVaultDataAccess, ApplicationHosting.ApplicationHost applicationHost, VaultApplicationInfo appInfo)
		{
			this.serverVaultDataAccess = serverVaultDataAccess;
			this.ApplicationHost = applicationHost;
			this.appInfo = appInfo;
			this.HttpClient = new HttpClient();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The license operations.
		/// </summary>
		public ILicenseOperations License
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// The logging operations.
		/// </summary>
		public ILogOperations Log
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// Local term operations.
		/// </summary>
		public ITerminologyOperations Terminology
		{
			get
			{
				return this;
			}
		}
	
		/// <summary>
		/// The intelligence service operations.
		/// </summary>
		public IIntelligenceServiceOperations IntelligenceServices
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// The external repository operations.
		/// </summary>
		public IExternalRepositoryOperations RepositoryConnectors
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// The external object type operations.
		/// </summary>
		public IExternalObjectTypeOperations ExternalObjectTypes
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// The intelligence services server capabilities.
		/// </summary>
		CyviRel.Extensibility.Common.ServerCapabilities.IntelligenceServiceCapabilities IServerCapabilities.IntelligenceServices { get; }

		/// <summary>
		/// The repository connectors server capabilities.
		/// </summary>
		CyviRel.Extensibility.Common.ServerCapabilities.RepositoryConnectorCapabilities IServerCapabilities.RepositoryConnectors { get; }

		/// <summary>
		/// The external object types server capabilities.
		/// </summary>
		CyviRel.Extensibility.Common.ServerCapabilities.ExternalObjectTypeCapabilities IServerCapabilities.ExternalObjectTypes { get; }

		/// <summary>
		/// The object indexer operations.
		/// </summary>
		public IObjectIndexerOperations ObjectIndexes
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// The hashes for the error messages from exception stack traces, contains counter.
		/// </summary>
		Dictionary<int, Tuple<DateTime, int>> ErrorMessageStackHashes { get; } = new Dictionary<int, Tuple<DateTime, int>>();

		#endregion

		#region Implement IServerAccess

		/// <summary>
		/// The server capabilities.
		/// </summary>
		public IServerCapabilities Capabilities
		{
			get
			{
				return this;
			}
		}

		#endregion

		#region External helper services

		/// <summary>
		/// Gets the metadata analysis result mapper.
		/// </summary>
		/// <returns>The metadata analysis result mapper.</returns>
		public IMetadataAnalysisResultMapper GetMetadataAnalysisResultMapper(IMetadataAnalysisValueMappings valueMappings)
		{
			return new MetadataAnalysisResultMapper(valueMappings, serverVaultDataAccess);
		}

		/// <summary>
		/// The operations for the application extensions.
		/// </summary>
		public IApplicationExtensionOperations ApplicationExtensions
		{
			get
			{
				return this;
			}
		}
		#endregion region

		#region Implement MFServerExtensibility.IMFServer

		/// <summary>
		/// Gets root folders from an external repository.
		/// </summary>
		/// <returns>Return enumerable containing the external repository root folders IDs.</returns>
		public System.Collections.Generic.IEnumerable<FolderInExternalRepository> GetRepositoryRootFolders()
		{
			List<FolderInExternalRepository> folders = new List<FolderInExternalRepository>();

			if (this.ApplicationHost.RepositoryConnectorHost != null)
			{
				foreach (var externalConnection in this.ApplicationHost.RepositoryConnectorHost.GetOnlineRepositories())
				{
					folders.Add(new FolderInExternalRepository(
						externalConnection.RepositoryConnectionId,
						externalConnection.DisplayName,
						FolderInfo.CreateRootFolder(externalConnection.RepositoryItemId, null)));
				}
			}

			return folders;
		}

		/// <summary>
		/// Gets an external files content in plaintext.
		/// </summary>
		/// <param name="session">The repository session.</param>
		/// <param name="objectId">The ID of the object the file belongs to.</param>
		/// <param name="fileId">The ID of the file to get.</param>
		/// <param name="request">Specifies what kind of file version do we want.</param>
		/// <returns>The file content.</returns>
		public FileContent GetRepositoryFileContentAsPlaintext(IRepositorySession session, ObjectIdentity objectId, FileVersionIdentity fileId, ObjectVersionInfoRequest request)
		{
			FileContent fileContent = null, fileContentPlaintext = null;
			var systemTempPath = this.serverVaultDataAccess.GetVaultTempFilePath();
			string tempFilePath = "";
			// Only a dot after the first character counts as the start of an extension. So "a.pdf"
			// keeps ".pdf", while ".pdf" or a name with no dot get no extension. An extension with
			// characters invalid in file names is dropped rather than letting Path.Combine or the
			// write fail.
			int iDotCharacterPosition = fileId.Id.LastIndexOf('.');
			string extension = iDotCharacterPosition < 1 ? "" : fileId.Id.Substring(iDotCharacterPosition);
			if (extension.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
				extension = "";

			// Generate a non-existent file path
			do
			{
				// GetRandomFileName returns an 8.3 name. Its random extension is discarded and the
				// source file's extension is used instead, presumably so extraction can pick a
				// format from it. The loop retries until the name is unused, though another
				// process could still take it before the write.
				var tempFileName = Path.GetRandomFileName().Split('.')[0] + extension;
				tempFilePath = Path.Combine(systemTempPath, tempFileName);
			}
			while (File.Exists(tempFilePath));

			try
			{
				// Any failure while downloading, writing or extracting is logged and swallowed.
				// The method then returns null rather than throwing, so callers must handle a null
				// result.
				fileContent = session.DownloadFile(objectId, fileId, request);
				fileContent.WriteToDisk(tempFilePath);

				// An unlimited length together with unpacking container files means the whole
				// file, including the contents of any archive, is converted.
				var options = new ContentExtractionOptions
				{
					MaxLength = Int32.MaxValue,
					UnpackContainerFiles = true,
				};

				var textContent = GetTextContent(tempFilePath, options);
				fileContentPlaintext = fileContent.CreatePlaintextCopy(textContent);
			}
			catch (Exception ex)
			{
				this.Log.WriteToEventLog("M-Files Ground Link", ex);
			}
			finally
			{
				if (fileContent != null)
				{
					fileContent.Dispose();
				}

				if (File.Exists(tempFilePath))
				{
					try
					{
						File.Delete(tempFilePath);
					}
					catch (Exception ex)
					{
						this.Log.WriteToEventLog("M-Files Ground Link", ex);
					}
				}
			}

			return fileContentPlaintext;
		}
		/// <summary>
		/// Gets an external files content in plaintext for indexing.
		/// </summary>
		/// <param name="session">The repository session.</param>
		/// <param name="objectId">The ID of the object the file belongs to.</param>
		/// <param name="fileId">The ID of the file to get.</param>
		/// <param name="request">Specifies what kind of file version do we want.</param>
		/// <param name="iPlainTextLengthLimitBytes">Maximum characters the plain text is allowed to contain</param>
		/// <param name="iPlainTextExtractionTimeoutSeconds">Timout for plain text extraction, (or 0 if it should not be limited)</param>
		/// <param name="iPlainTextFieldFlags">Plain text extraction options, object type specific.</param>
		/// <param name="iPlainTextTextFlags">Plain text extraction options for the file content.</param>
		/// <returns>The file content.</returns>
		public FileContent GetRepositoryFileContentAsPlaintextForIndexing(IRepositorySession session, ObjectIdentity objectId, FileVersionIdentity fileId, ObjectVersionInfoRequest request, int iPlainTextLengthLimitBytes, int iPlainTextExtractionTimeoutSeconds, int iPlainTextFieldFlags, int iPlainTextTextFlags)
		{
			FileContent fileContent = null, fileContentPlaintext = null;
			// This follows the same temp-file pattern as the plain extraction above. Only the
			// extraction call differs: it passes the caller's length, timeout and flag limits
			// instead of an unlimited length.
			var systemTempPath = this.serverVaultDataAccess.GetVaultTempFilePath();
			string tempFilePath = "";
			int iDotCharacterPosition = fileId.Id.LastIndexOf('.');
			string extension = iDotCharacterPosition < 1 ? "" : fileId.Id.Substring(iDotCharacterPosition);
			if (extension.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
				extension = "";

			// Generate a non-existent file path
			do
			{
				var tempFileName = Path.GetRandomFileName().Split('.')[0] + extension;
				tempFilePath = Path.Combine(systemTempPath, tempFileName);
			}
			while (File.Exists(tempFilePath));

			try
			{
				fileContent = session.DownloadFile(objectId, fileId, request);
				fileContent.WriteToDisk(tempFilePath);

				var textContent = GetTextContentForIndexing(tempFilePath, iPlainTextLengthLimitBytes, iPlainTextExtractionTimeoutSeconds, iPlainTextFieldFlags, iPlainTextTextFlags);
				fileContentPlaintext = fileContent.CreatePlaintextCopy(textContent);
			}
			catch (Exception ex)
			{
				this.Log.WriteToEventLog("M-Files Ground Link", ex);
			}
			finally
			{
				if (fileContent != null)
				{
					fileContent.Dispose();
				}

				if (File.Exists(tempFilePath))
				{
					try
					{
						File.Delete(tempFilePath);
					}
					catch (Exception ex)
					{
						this.Log.WriteToEventLog("M-Files Ground Link", ex);
					}
				}
			}

			return fileContentPlaintext;
		}

		/// <summary>
		/// Gets the file's content as plaintext.
		/// </summary>
		/// <param name="filePath">The path to the file.</param>
		/// <returns>The file's content as plaintext.</returns>
		[Obsolete("This method is obsolete. Call the one with content extraction option parameter instead.", true)]
		public string GetTextContent(string filePath, int iMaxLength)
		{
			return this.serverVaultDataAccess.GetTextContentForFile(filePath, iMaxLength, false);
		}

		/// <summary>
		/// Gets the text content of a file.
		/// </summary>
		/// <param name="filePath">See above.</param>
		/// <param name="options">Options to use for content extraction.</param>
		/// <returns>The file's content as plaintext.</returns>
		public string GetTextContent(string filePath, ContentExtractionOptions options)
		{
			// Just forward the call to mfserver.
			return this.serverVaultDataAccess.GetTextContentForFile(
				filePath,
				options.MaxLength,
				options.UnpackContainerFiles);
		}

		/// <summary>
		/// Gets the file's content as plaintext.
		/// </summary>
		/// <param name="filePath">The path to the file.</param>
		/// <param name="iPlainTextLengthLimitBytes">Maximum characters the plain text is allowed to contain</param>
		/// <param name="iPlainTextExtractionTimeoutSeconds">Timout for plain text extraction, (or 0 if it should not be limited)</param>
		/// <param name="iFieldFlags">Plain text extraction options, object type specific.</param>
		/// <param name="iTextFlags">Plain text extraction options for the file content.</param>
		/// <returns>The file's content as plaintext.</returns>
		public string GetTextContentForIndexing(string filePath, int iPlainTextLengthLimitBytes, int iPlainTextExtractionTimeoutSeconds, int iFieldFlags, int iTextFlags)
		{
			return this.serverVaultDataAccess.GetTextContentForFileForIndexing(filePath, iPlainTextLengthLimitBytes, iPlainTextExtractionTimeoutSeconds, iFieldFlags, iTextFlags);
		}

		/// <summary>
		/// Gets the file's content as plaintext.
		/// </summary>
		/// <param name="objId">The identifier of the file to get the text for.</param>
		/// <param name="fileVer">Instance of file version we need to use.</param>
		/// <param name="options">Options to use for content extraction.</param>
		/// <returns>The file's content as plaintext.</returns>
		public string GetTextContent(CyviRelAPI.ObjID objId, CyviRelAPI.FileVer fileVer, ContentExtractionOptions options)
		{
			var convertedObjId = new CyviRel.Common.Types.ObjID()
			{
				Type = objId.Type,
				ID = objId.ID,
				RepositoryConnectionId = objId.ExternalRepositoryName,
				RepositoryItemId = objId.ExternalRepositoryObjectID,
			};

			var convertedFileVer = new CyviRel.Common.Types.ObjFileVer(
				convertedObjId,
				new CyviRel.Common.Types.FileVer()
				{
					FileId = new CyviRel.Common.Types.FileId()
					{
						FileIdType = CyviRel.Common.Types.FileIdType.RepositoryFileId,
						File = fileVer.ID,
						RepositoryFileId = fileVer.ExternalRepositoryFileID,
					},
					FileVerType = CyviRel.Common.Types.FileVerType.RepositoryFileVersion,
					FileVersion = fileVer.Version,
					RepositoryFileVersionId = fileVer.ExternalRepositoryFileVersionID,
					VersionSortKey = fileVer.ExternalRepositoryFileVersionSortKey,
				});

			// Just forward the call to mfserver.
			return this.serverVaultDataAccess.GetTextContentForObjFileVer(
				CallContext.Background.CallInformation,
				convertedFileVer,
				options.MaxLength,
				options.UnpackContainerFiles);
		}

		/// <summary>
		/// Detects the language of file content.
		/// </summary>
		/// <param name="fileContent">The file's content as plaintext.</param>
		/// <returns>The result of language detection as ISO language code.</returns>
		public LanguageDetectionResult DetectTextLanguage(string fileContent)
		{
			// Detection runs once to test for a usable language and then runs again for the
			// returned value. A null or empty language yields Unknown. The server's confidence is
			// divided by 100, so 85 becomes 0.85.
			var r = this.serverVaultDataAccess.DetectTextLanguageForFile(fileContent);

			if (r != null && !String.IsNullOrEmpty(r.Language))
			{
				var detectedResult = this.serverVaultDataAccess.DetectTextLanguageForFile(fileContent);

				return new LanguageDetectionResult(detectedResult.Language, detectedResult.Confidence / 100d);
			}
			else
			{
				return LanguageDetectionResult.Unknown;
			}
		}

		/// <summary>
		/// Gets the license serial number.
		/// </summary>
		/// <returns>The license serial number.</returns>
		public string GetLicenseSerialNumber()
		{
			bool bIsServerLicense;
			bool bIsLoadBalancingEnabled;
			string strSerNumber;
			string strLicenseCode;
			
			serverVaultDataAccess.GetLicenseDetails(out bIsServerLicense, out bIsLoadBalancingEnabled, out strSerNumber, out strLicenseCode);

			return strSerNumber;
		}

		/// <summary>
		/// Submits a licensing-related message to M-Files, delivered to the M-Files licensing team.
		/// </summary>
		/// <param name="msgType">Type of the message being sent.</param>
		/// <param name="senderName">Name of the sending person.</param>
		/// <param name="message">The message to be delivered.</param>
		public void SubmitLicensingMessage(string msgType, string senderName, string message)
		{
			var licMsgSrv = "https://stats01.example/api/HttpTriggerCSharp1?code=<FUNCTION_KEY>&action=add";

			try {
				// A per-vault registry value, read from the 32-bit view, can replace the default
				// endpoint. Any failure to read it, and an empty value, leave the default in
				// place.
				string regPath = "Software\\Motive\\M-Files\\26.1.15632.6\\Server\\MFServer\\VaultOptions\\" + serverVaultDataAccess.Vault.GetGUID();
				CyviRel.Common.RegValue regVal = CyviRel.Common.RegistryHelper.ReadRegValue(CyviRel.Common.RegistryHelper.HKEY_LOCAL_MACHINE, CyviRel.Common.RegistryHelper.enumRegistryAccessFlags.Force32BitView, regPath, "CyviRelLicenseMsgServer");
				if (regVal != null && regVal.GetValue() != null)
				{
					string val = regVal.GetValue().ToString();
					if (!String.IsNullOrEmpty(val))
					{
						licMsgSrv = val;
					}
				}
			}
			catch (Exception) {}

			bool bIsServerLicense, bIsLoadBalancingEnabled;
			string customerName = "N/A",
				   licSerNumber,
				   licCode;
			// The customer name is always sent as "N/A". The timestamp uses the sortable "s"
			// format in UTC, for example 2000-01-31T13:45:00.
			serverVaultDataAccess.GetLicenseDetails(out bIsServerLicense, out bIsLoadBalancingEnabled, out licSerNumber, out licCode);

			var vaultGUID = serverVaultDataAccess.Vault.GetGUID();
			var vaultName = serverVaultDataAccess.Vault.Name;
			var values = new Dictionary<string, string>
			{
				{ "type",            msgType },
				{ "senderName",      senderName },
				{ "licSerNumber",    licSerNumber },
				{ "licCode",         licCode },
				{ "customerName",    customerName },
				{ "vaultGUID",       vaultGUID },
				{ "vaultName",       vaultName },
				{ "dateTimeCreated", DateTime.UtcNow.ToString("s") },
				{ "message",         message }
			};
			var content = new FormUrlEncodedContent(values);

			try
			{
				// The post is started and not awaited, so this method returns before the request
				// finishes. The catch only covers exceptions thrown while starting the call, not
				// failures of the request itself.
				this.HttpClient.PostAsync(licMsgSrv, content);
			}
			catch (Exception) {}
		}

		/// <summary>
		/// Returns true if license authorizes IML services
		/// </summary>
		/// <returns>True, if license is valid for IML usage</returns>
		public bool ServerLicenseAllowsImlServices
		{
			get
			{
#pragma warning disable 612, 618
				return this.ApplicationHost.LicenseAllowsIml;
#pragma warning restore 612, 618
			}
		}


		/// <summary>
		/// Writes to the event log.
		/// </summary>
		/// <param name="source">The source of the exception.</param>
		/// <param name="ex">The exception.</param>
		public void WriteToEventLog(string source, System.Exception ex)
		{
			this.WriteToEventLog(source, ex, supressRepeatingSimilarErrors: false);
		}

		/// <summary>
		/// Writes the exception details to the event log.
		/// </summary>
		/// <param name="source">Source of the exception</param>
		/// <param name="ex"></param>
		/// <param name="supressRepeatingSimilarErrors">If true then errors with same exception and source will be logged at most tree times per hour.</param>
		public void WriteToEventLog(string source, System.Exception ex, bool supressRepeatingSimilarErrors)
		{
			// The source is prefixed with the application name unless it is empty or already that
			// name. The prefixed value is both what is reported and part of the suppression key.
			// For example, "App" with source "Sync" gives "App: Sync".
			string errorSource = appInfo.Name;
			if (!string.IsNullOrWhiteSpace(source) && source != appInfo.Name)
			{
				errorSource = appInfo.Name + ": " + source;
			}

			bool addCustomWarningErrorReport = false;

			if (supressRepeatingSimilarErrors)
			{
				// This dictionary is shared by all callers and is not thread-safe on its own, so
				// the lookup and update must stay under one lock. Entries are never removed, so
				// one is kept for each distinct source and stack trace.
				lock (ErrorMessageStackHashes)
				{
					// The key is the string hash of the prefixed source plus the stack trace, so
					// the same exception thrown from the same place under the same source shares
					// one counter. Hash collisions between unrelated errors are possible and would
					// share a counter too.
					var hashcode = (errorSource + ex.StackTrace).GetHashCode();
					Tuple<DateTime, int> val = null;
					ErrorMessageStackHashes.TryGetValue(hashcode, out val);
					if (val == null)
					{
						ErrorMessageStackHashes.Add(hashcode, new Tuple<DateTime, int>(DateTime.Now, 1));
					}
					else if ((DateTime.Now - val.Item1).TotalHours > 1)
					{
						ErrorMessageStackHashes[hashcode] = new Tuple<DateTime, int>(DateTime.Now, 1);
					}
					else
					{
						// Counter rule within one window: the first error stores 1, and the next
						// three calls raise it to 2, 3 and 4 and are still reported. The call that
						// moves it from 3 to 4 also adds the suspension warning. Every later call
						// in the window returns here without reporting. So one window reports four
						// errors plus one warning.
						if (val.Item2 <= 3)
						{
							ErrorMessageStackHashes[hashcode] = new Tuple<DateTime, int>(val.Item1, val.Item2 + 1);
							if (val.Item2 == 3)
							{
								addCustomWarningErrorReport = true;
							}
						}
						else
						{
							// Suppress the error log and return
							return;
						}
					}
				}
			}

			// Report to the error reporter
			this.ApplicationHost.ErrorReporter.ReportError(errorSource, ex);
			// The warning is sent after the error it follows, so the error reporter sees the
			// fourth error before the notice that further ones are suppressed.
			if (addCustomWarningErrorReport)
			{
				this.ApplicationHost.ErrorReporter.ReportWarning(errorSource, ErrorStrings.RepeatedErrorSuspended);
			}
		}

		/// <summary>
		/// Is extension authentication set to the vault.
		/// </summary>
		/// <param name="instance">Extension instance (GUID).</param>
		/// <param name="easut">Requested login user type.</param>
		/// <returns>ExtensionAuthenticationStatus.</returns>
		public bool IsExtensionAuthenticationSet(string instance, ExtensionAuthenticationSpecialUserType easut)
		{
			// Each extensibility user type maps to the common type of the same meaning.
			// EveryoneThatCanLogIn maps to EveryoneThatCanAuthenticate. Any other value throws
			// instead of falling back to the initial default.
			Common.Types.ExtensionAuthenticationSpecialUserType commonTypeExtensionAuthenticationSpecialUserType = Common.Types.ExtensionAuthenticationSpecialUserType.AdminsOrVaultOwners;

			switch (easut)
			{
				case Extensibility.Authentication.ExtensionAuthenticationSpecialUserType.VaultOwners:
					commonTypeExtensionAuthenticationSpecialUserType = Common.Types.ExtensionAuthenticationSpecialUserType.VaultOwners;
					break;
				case Extensibility.Authentication.ExtensionAuthenticationSpecialUserType.NonInteractiveUsers:
					commonTypeExtensionAuthenticationSpecialUserType = Common.Types.ExtensionAuthenticationSpecialUserType.NonInteractiveUsers;
					break;
				case Extensibility.Authentication.ExtensionAuthenticationSpecialUserType.EveryoneThatCanLogIn:
					commonTypeExtensionAuthenticationSpecialUserType = Common.Types.ExtensionAuthenticationSpecialUserType.EveryoneThatCanAuthenticate;
					break;
				case Extensibility.Authentication.ExtensionAuthenticationSpecialUserType.AdminsOrVaultOwners:
					commonTypeExtensionAuthenticationSpecialUserType = Common.Types.ExtensionAuthenticationSpecialUserType.AdminsOrVaultOwners;
					break;
				default:
					throw new ApplicationException("Unknown ExtensionAuthenticationSpecialUserType");
			}

			return this.serverVaultDataAccess.IsExtensionAuthenticationSet(CallContext.Background.CallInformation, commonTypeExtensionAuthenticationSpecialUserType, instance);
		}

		#endregion

		#region Implement IMFServerTerminologies

		/// <summary>
		/// Gets the terms
		/// </summary>
		/// <param name="operationContext">The operation context.</param>
		/// <param name="service">The service.</param>
		/// <param name="instance">The application instance.</param>
		/// <param name="baseTerm">The base term.</param>
		/// <param name="relationFlags">The relation flags.</param>
		/// <returns></returns>
		public IEnumerable<Term> GetTerms(IOperationContext operationContext, IService service, string instance, string baseTerm, TermRelationFlags relationFlags)
		{
			// The checks run before the host lookup. A service that is neither kind, or whose host
			// is absent, gets an empty list rather than null.
			if (service == null)
			{
				throw new ArgumentException("service");
			}

			if (string.IsNullOrEmpty(instance))
			{
				throw new ArgumentException("instance");
			}

			// Find the intelligence provider.
			if (service is IIntelligenceService &&
				null != this.ApplicationHost.IntelligenceServiceHost)
			{
				return this.ApplicationHost.IntelligenceServiceHost.GetSupportedTerms(operationContext, instance, baseTerm, relationFlags);
			}
			else if (service is IRepositoryConnectorService &&
					 null != this.ApplicationHost.RepositoryConnectorHost)
			{
				return this.ApplicationHost.RepositoryConnectorHost.GetSupportedTerms(CallContext.Background, instance, baseTerm, relationFlags);
			}

			return new List<Term>();
		}

		/// <summary>
		/// Invalidates the instance of intelligence provider...
		/// </summary>
		/// <param name="service">The service.</param>
		/// <param name="providerId">The provider identifier.</param>
		/// <param name="recreate">if set to <c>true</c> [recreate].</param>
		public void InvalidateIntelligenceProvider(IOperationContext operationContext, IIntelligenceService service, string providerId, bool recreate)
		{
			// Invalidation needs the application identity passed to the host, so it fails when the
			// application info is not set. A missing intelligence host makes the call a no-op.
			if (this.appInfo == null)
			{
				throw new ArgumentNullException();
			}

			if (this.ApplicationHost.IntelligenceServiceHost != null)
			{
				this.ApplicationHost.IntelligenceServiceHost.InvalidateProvider(this.appInfo, operationContext, service, this.appInfo.Guid, providerId, recreate);
			}
		}

		/// <summary>
		/// Invalidates the metadata cache for a specific provider.
		/// </summary>
		/// <param name="providerId">The id of the Provider.</param>
		public void InvalidateMetadataCacheForProvider(string providerId)
		{
			if (this.appInfo == null)
			{
				throw new ArgumentNullException();
			}

			if (this.ApplicationHost.IntelligenceServiceHost != null)
			{
				this.ApplicationHost.IntelligenceServiceHost.InvalidateMetadataCacheForProvider(providerId);
			}
		}

		/// <summary>
		/// Invalidates the repository connection.
		/// </summary>
		/// <param name="operationContext">The operation context.</param>
		/// <param name="service">The service.</param>
		/// <param name="connectionId">The connection identifier.</param>
		/// <param name="recreate">if set to <c>true</c> [recreate].</param>
		public void InvalidateRepositoryConnection(IOperationContext operationContext, IRepositoryConnectorService service, string connectionId, bool recreate)
		{
			if (this.appInfo == null)
			{
				throw new ArgumentNullException();
			}

			if (this.ApplicationHost.RepositoryConnectorHost != null)
			{
				this.ApplicationHost.RepositoryConnectorHost.InvalidateConnection(operationContext, service, this.appInfo, this.appInfo.Guid, connectionId, recreate);
			}
		}

		/// <summary>
		/// Gets the atomic intelligence provider.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns>IAtomicIntelligenceProvider.</returns>
		public IAtomicIntelligenceProvider GetAtomicIntelligenceProvider(string name)
		{
			if (this.ApplicationHost.IntelligenceServiceHost != null)
			{
				return this.ApplicationHost.IntelligenceServiceHost.GetAtomicIntelligenceProvider(name);
			}

			return null;
		}

		/// <summary>
		/// This notifies the external repository that the indexing options should be refreshed from the repository connector.
		/// </summary>
		/// <param name="repositoryName">Repository name</param>
		public void NotifyIndexingOptionsChange(string repositoryName)
		{
			// The notification is queued and not awaited, so the caller does not block. Unlike
			// NotifyVaultStructureChange, a failure here is not logged.
			Task.Run(() => { this.serverVaultDataAccess.NotifyIndexingOptionsChange(CyviRel.ExternalConnectorHost.CallContext.Background.CallInformation, repositoryName); });
		}

		/// <summary>
		/// Deprecated
		/// </summary>
		/// <param name="connectionId"></param>
		/// <returns>The list of crawler instance display data.</returns>
		[Obsolete("The crawler display data is not supported.")]
		public IEnumerable<CrawlerInstanceDisplayData> GetCrawlerInstanceDisplayData(string connectionId)
		{
			return new List<CrawlerInstanceDisplayData>();
		}

		/// <summary>
		/// Deprecated
		/// </summary>
		/// <param name="crawlerInstanceId">The crawler instance identifier.</param>
		[Obsolete("The crawler display data is not supported.")]
		public void CalculateCrawlerInstanceProgress(CrawlerInstanceId crawlerInstanceId)
		{
			// Do nothing
		}

		/// <summary>
		/// Deprecated
		/// </summary>
		/// <param name="crawlerInstanceId">The crawler instance identifier.</param>
		[Obsolete("The crawler display data is not supported.")]
		public void RestartCrawlerInstance(CrawlerInstanceId crawlerInstanceId)
		{
			// Do nothing
		}

		/// <summary>
		/// Deprecated
		/// </summary>
		/// <param name="crawlerInstanceId">The crawler instance identifier.</param>
		[Obsolete("The crawler display data is not supported.")]
		public void SkipForwardCrawlerInstance(CrawlerInstanceId crawlerInstanceId)
		{
			// Do nothing
		}

		/// <summary>
		/// This notifies the CyviRel server that the metadata structure does not match the external repositories anymore.
		/// </summary>
		/// <param name="repositoryName">Repository name</param>
		public void NotifyVaultStructureChange(string repositoryName)
		{
			// The work runs in the background. The continuation is the only place its exceptions
			// are observed, and they are logged under this method's name.
			Task.Run(() =>
			{
				this.serverVaultDataAccess.NotifyVaultStructureChange();
			})
			.ContinueWith(t =>
			{
				if (t.IsFaulted)
				{
					this.WriteToEventLog("NotifyVaultStructureChange", t.Exception);
				}
			});
		}
		#endregion

		#region ExternalObjectTypes

		/// <summary>
		/// Gets the extenal object type connectivity service synchronously.
		/// </summary>
		/// <param name="operationContext">Context for the operation</param>
		/// <param name="service">A service where the external object types are under.</param>
		/// <param name="recreate"><c>True</c> if the object instance should be recreated or if restart should be done.</param>
		public void InvalidateExternalObjectTypeService(IOperationContext operationContext, IExternalObjectTypeService service, bool recreate)
		{
			if (this.appInfo == null)
			{
				throw new ArgumentNullException();
			}

			// Unlike the other invalidations, this does not check for a missing host.
			this.ApplicationHost.ExternalObjectTypeHost.InvalidateService(operationContext, service, this.appInfo, this.appInfo.Guid, recreate);
		}

		#endregion

		#region ObjectIndexers

		/// <summary>
		/// Resets the device health status.
		/// </summary>
		/// <param name="indexerId">Object indexer's identifier (every session must have unique id with some unchanging pattern).</param>
		public void ResetObjectIndexerState(String indexerId)
		{
			// Indexer identifiers are scoped by the application GUID, so the same id given by two
			// applications maps to different server ids.
			var cyvirelIndexerId = CyviRel.ExternalConnectorHost.ApplicationServiceHosts.ObjectIndexerServiceHost.GetCyviRelIndexerId(this.appInfo.Guid, indexerId);
			this.serverVaultDataAccess.RequestObjectIndexerStateReset(cyvirelIndexerId);
		}

		/// <summary>
		/// Should be called on VAF-server when service MSO-files are ready, namely when service are ready to provide metadata.
		/// </summary>
		public void RefreshObjectIndexers()
		{
			this.serverVaultDataAccess.RequestRefreshObjectIndexers();
		}

		/// <summary>
		/// Should be called on a VAF-server when service MSO-files are ready, namely when service are ready to provide metadata.
		/// </summary>
		/// <param name="indexerIdsToReset">List of object indexer identifiers whose states should be reset</param>
		public void ResetAndRefreshObjectIndexers(List<string> indexerIdsToReset)
		{
			// Every id is converted with the application GUID before the reset and refresh are
			// requested together. A null list throws here.
			var cyvirelIndexerIds = indexerIdsToReset.Select(p => CyviRel.ExternalConnectorHost.ApplicationServiceHosts.ObjectIndexerServiceHost.GetCyviRelIndexerId(this.appInfo.Guid, p))
													.ToList();
			this.serverVaultDataAccess.RequestObjectIndexerRefreshAndReset(cyvirelIndexerIds);
		}

		/// <summary>
		/// Is the <see cref="IObjectIndexerService" /> active and ready to provide metadata for virtual objects.
		/// </summary>
		/// <returns>True if the <see cref="IObjectIndexerService" /> is active and ready to provide metadata for virtual objects.</returns>
		public bool IsObjectIndexerAvailableForRepository(string repositoryConnectionId)
		{
			// Without a connector host or a background call context, the repository is reported as
			// unavailable rather than throwing.
			if (this.ApplicationHost.RepositoryConnectorHost == null || CyviRel.ExternalConnectorHost.CallContext.Background == null)
				return false;

			return this.ApplicationHost.RepositoryConnectorHost.IsLoggedIn(CyviRel.ExternalConnectorHost.CallContext.Background, repositoryConnectionId);
		}

		/// <summary>
		/// Returns whether the MFWorkflowState indexer has responsibility for any object types on the vault. If this returns true, repositories and other indexers should not attempt to create files or define metadata for workflowstates.
		/// </summary>
		/// <returns>True if there are indexers on the vault responsible for MFWorkflowState, false otherwise.</returns>
		public bool HasIndexingResponsibility()
		{
			return this.serverVaultDataAccess.HasIndexingResponsibility();
		}

		#endregion

		#region Flagged Features
		/// <summary>
		/// Gets the configured server binary execution mode for flagged features.
		/// </summary>
		/// <returns>Binary execution mode</returns>
		public string GetServerBinaryExecutionMode()
		{
			return FlaggedFeatureModule.GetServerBinaryExecutionMode();
		}

		/// <summary>
		/// Gets the override maturity level for a flagged feature from the server configuration
		/// </summary>
		/// <param name="featureName">The name of the feature as defined in code</param>
		/// <returns>The configured override maturity, or null if none exists.</returns>
		public string GetServerFeatureFlagMaturityLevelOverride(string featureName)
		{
			return FlaggedFeatureModule.GetServerFeatureFlagMaturityLevelOverride(featureName);
		}
		#endregion

		#region Repository Connection Status
		/// <summary>
		/// Gets the connection status of a given repository connection.
		/// </summary>
		/// <param name="connectionId">The identifier of the repository connection for which to get the status for.</param>
		/// <returns>The status of the connection.</returns>
		public ConnectionStatus GetConnectionStatus(string connectionId)
		{
			if (this.ApplicationHost.RepositoryConnectorHost == null)
			{
				// A missing connector host is reported as a disabled connection with OtherError
				// instead of throwing.
				return ConnectionStatus.CreateDisabled(connectionId, ConnectionState.OtherError);
			}

			return this.ApplicationHost.RepositoryConnectorHost.GetConnectionStatus(connectionId);
		}
		#endregion

		#region IApplicationExtensionOperations
		/// <summary>
		/// Gets the application extensions containing the information.
		/// </summary>
		/// <param name="extensionType">Application extension type.</param>
		/// <returns>List of application extensions.</returns>
		public IEnumerable<ApplicationExtensionInfo> GetApplicationExtensionInfos(string extensionType)
		{
			return this.ApplicationHost.GetApplicationExtensionInfos(extensionType);
		}

		/// <summary>
		/// Gets the application extension instance.
		/// </summary>
		/// <param name="applicationGuid">Application which contains the extension.</param>
		/// <param name="extensionType">Application extension type.</param>
		/// <param name="instanceName">Application instance name.</param>
		/// <param name="configuration">Application extension configuration, in the given extension's configuration type.</param>
		/// <returns>The application extension.</returns>
		public ApplicationExtension GetApplicationExtension(System.Guid applicationGuid, string extensionType, string instanceName, object configuration)
		{
			return this.ApplicationHost.GetApplicationExtension(applicationGuid, extensionType, instanceName, configuration);
		}

		#endregion

		#region IMFServerRemotingService

		/// <summary>
		/// Provides an instance of the remoting service for the application host.
		/// </summary>
		/// <returns>The remoting service.</returns>
		public CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting.MFServerRemotingService GetRemotingService()
		{
			return this.ApplicationHost.RemotingService;
		}

		#endregion

		#region IVaultRestartOperations

		/// <summary>
		/// Tells the MFServer that this applicaiton service needs to be restarted when the current operation is completed.
		/// This is mostly useful within a VaultApplicationChangeOperations callback.
		/// </summary>
		public void RequestVaultApplicationRestart()
		{
			this.serverVaultDataAccess.RequestVaultApplicationRestart();
		}

		#endregion

		#region IBroadcastMessageOperations

		/// <summary>
		/// Sends a client broadcast message to a vault.
		/// </summary>
		/// <param name="msgType">Message type.</param>
		/// <param name="msgData">Message data as JSON string.</param>
		public void SendBroadcastMessage(string msgType, string msgData)
		{
			this.serverVaultDataAccess.SendBroadcastMessage(msgType, msgData);
		}

		#endregion

		#region IAnalyticsRelayOperations

		/// <summary>
		/// Relays received analytics message to MFServer
		/// </summary>
		/// <param name="eventName"></param>
		/// <param name="category"></param>
		/// <param name="jsonEvents"></param>
		public void SendAnalyticsMessage(string eventName, string category, string jsonEvents)
		{
			// The relay runs through the trusted-application helper, using this application's
			// info, for elevated rights.
			this.ExecuteCallAsTrustedVaultApp((Action<string, string, string>)this.SendAnalyticsMessageImpl, eventName, category, jsonEvents);
		}
		private void SendAnalyticsMessageImpl(string eventName, string category, string jsonEvents)
		{
			// validate jsonEvents is a valid JSON object
			try
			{
				// The payload must parse as a JSON object. An array or malformed text is logged
				// and dropped, and nothing is relayed.
				var o = JObject.Parse(jsonEvents);
			}
			catch (JsonReaderException)
			{
				this.Log.WriteToEventLog("M-Files Analytics", new Exception("Invalid event payload"));

				return;
			}

			string finalEventName = "";
			// Only categories starting with "VA_" have hyphens in the event name turned into
			// underscores, so "doc-open" becomes "doc_open". Other names are passed through
			// unchanged. A null category or event name throws.
			if (category.StartsWith("VA_"))
			{
				finalEventName = eventName.Replace("-", "_");
			}
			else
			{
				finalEventName = eventName;
			}

			this.serverVaultDataAccess.RelayAnalyticsInformation(finalEventName, category, jsonEvents);
		}

		#endregion

		#region PrivilegedAppOperations

		/// <summary>
		/// Gets all application information.
		/// </summary>
		/// <returns>The apllication informations</returns>
		public IEnumerable<ApplicationInfo> GetInstalledApplicationInfo()
		{
			return this.ApplicationHost.GetInstalledApplicationInfo();
		}

		/// <summary>
		/// Executes a function or a method as a trusted VaultApplication.
		/// This way the call as an elevated access rights when doing the M-Files API operations.
		/// </summary>
		/// <param name="call">The actual call that will be made.</param>
		/// <param name="parameters">Parameters for the call.</param>
		/// <returns>Result from the call.</returns>
		private object ExecuteCallAsTrustedVaultApp(Delegate call, params object[] parameters)
		{
			return CyviRel.ExternalConnectorHost.ApplicationHosting.TrustedVaultAppHelper.ExecuteCallAsTrustedVaultApp(appInfo, call, parameters);
		}

#endregion

		#region IConnectionRelocationOperations

		/// <summary>
		/// Returns the list of local services for relocating a repository connection from the cloud platform back to M-Files (Server side operation).
		/// </summary>
		/// <returns>The list of local services for relocating a repository connection from the cloud platform back to M-Files</returns>
		public LocalServiceInfo[] GetRepositoryServicesForConnectionRelocation()
		{
			return this.ApplicationHost.GetRepositoryServicesForConnectionRelocation();
		}

		#endregion
	}
}
