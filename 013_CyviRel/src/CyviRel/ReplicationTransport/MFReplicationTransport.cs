using System.Runtime.InteropServices;
using System.Threading;
using CyviRel.Common.Definitions;
using CyviRel.IntermediateReplication;

namespace CyviRel.ReplicationTransport
{
    /// <summary>
    /// The COM class that the vault server creates to replicate through a transport plug-in. Each call runs on
    /// one <see cref="ReplicationClass"/>; <see cref="Cancel"/> may come from another thread.
    /// </summary>
    [ComVisible(true)]
    [Guid(ComGuids.CLSID_STRING_MFReplicationTransport)]
    [ClassInterface(ClassInterfaceType.None)]
    public class MFReplicationTransport : IReplicationTransport
    {
        private readonly ReplicationClass replication = new ReplicationClass();
        private CancellationTokenSource cancellation = new CancellationTokenSource();

        public void ProcessDirectory(string directoryString, string passkey, string connectionString)
        {
            // A failed upload destroys the content package, as TransportOptions does by default.
            replication.ProcessDirectory(directoryString, passkey, connectionString, true);
        }

        public void ProcessPackages(string directoryString, string passkey, string connectionString, string vaultGuid, string vaultName)
        {
            // Each run gets its own token, so that a Cancel of an earlier run does not stop it.
            cancellation = new CancellationTokenSource();
            replication.ProcessPackages(directoryString, passkey, connectionString, vaultGuid, vaultName, cancellation.Token);
        }

        public void ProcessPackagesFinalize(string directorySelected, string connectionString)
        {
            replication.ProcessPackagesFinalize(directorySelected, connectionString);
        }

        public void Cancel()
        {
            cancellation.Cancel();
            replication.Cancel();
        }

        public IReplicationPackageList GetExternalDirectories(string connectionString, string vaultGuid)
        {
            return replication.GetExternalDirectories(connectionString, vaultGuid);
        }

        public void RemoveExternalDirectories(string connectionString, string[] directoriesToDelete)
        {
            replication.RemoveExternalDirectories(connectionString, directoriesToDelete);
        }

        public void ReportDownloadErrors(string directorySelected, string connectionString, bool recursive)
        {
            replication.ReportDownloadErrors(directorySelected, connectionString, recursive);
        }
    }
}
