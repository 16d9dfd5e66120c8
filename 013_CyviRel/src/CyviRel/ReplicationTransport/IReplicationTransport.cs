/*
 * Declares a COM-visible contract whose operations each take a connection string and, in most
 * cases, a directory path. Package results come back through IReplicationPackageList, and the
 * fixed Guid keeps the COM identity of the interface stable for callers.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace CyviRel.ReplicationTransport
{
	/// <summary>
	/// Replication transport handling package download/upload.
	/// </summary>
	[Guid("3A6E115E-9B1C-58D4-B831-E19CE81AD61C")]
    [ComVisible(true)]
	public interface IReplicationTransport
	{
		void ProcessDirectory( string directoryString, string passkey, string connectionString);

		void ProcessPackages(string directoryString, string passkey, string connectionString, string vaultGuid, string vaultName);

		void ProcessPackagesFinalize(string directorySelected, string connectionString);
	
		void Cancel();
        
        /// <summary>
        /// Results come back as the COM-visible IReplicationPackageList rather than a generic
        /// collection, because COM cannot expose generic types.
        /// </summary>
        IReplicationPackageList GetExternalDirectories(string connectionString, string vaultGuid);

        void RemoveExternalDirectories(string connectionString, string[] directoriesToDelete);

        void ReportDownloadErrors(string directorySelected, string connectionString, bool recursive);

	}
}
