/*
 * Replicates packages out and back in through the blob storage transport, using the Azurite
 * fixture that the collection shares. ExportPackage writes three files of fixed sizes, one of them
 * empty, into a new "pkg" folder, uploads it with ProcessDirectory under the test passkey, and
 * returns the connection string and an empty import folder. Each test gives its own blob folder
 * name. The tests then import with ProcessPackages and check that files arrive byte for byte, that
 * a damaged fragment is detected and fetched again, that cancelling marks the package failed, and
 * that a failed import is reported and can be removed from the queue. One fact tests SplitStream
 * alone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CyviRel.Common;
using CyviRel.IntermediateReplication;
using CyviRel.ReplicationTransport;
using StreamSplitter;
using Xunit;

namespace Backend.Mono.Tests.ReplicationTransport
{
    /// <summary>
    /// Replication through the BlobStorage plug-in and azurite, driven as the vault server drives it: through the
    /// COM class MFReplicationTransport (or the ReplicationClass it runs on, where a test needs its events).
    /// </summary>
    [Collection(AzuriteCollection.Name)]
    public class ReplicationTests
    {
        /// <summary>
        /// Export and import must use the same passkey; the failure test imports with a different
        /// one on purpose.
        /// </summary>
        private const string Passkey = "passkey of the test";
        private const string VaultGuid = "{0B6E1C6A-5E7D-4C2B-9B59-0B3F1D7C2A11}";
        private readonly Azurite azurite;

        public ReplicationTests(Azurite azurite)
        {
            this.azurite = azurite;
        }

        private string ExportPackage(string folderName, out Dictionary<string, byte[]> files, out string importRoot)
        {
            // The connection string is the plug-in name followed by its options in braces.
            var connection = "BlobStorage{" + azurite.PluginOptions(folderName, out _) + "}";
            var package = Path.Combine(FileTree.NewFolder(), "pkg");
            files = FileTree.Write(package, ("a.txt", 300000), ("sub/b.bin", 1000), ("sub/deeper/c", 0));
            new MFReplicationTransport().ProcessDirectory(package, Passkey, connection);
            importRoot = FileTree.NewFolder();
            return connection;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AFolderReplicatedOutAndInArrivesWhole(bool newEncrypting)
        {
            // The flag is set only around the export and reset in finally, so a failed export does
            // not leave it on; the import always runs with it off, which shows packages from
            // either setting import.
            FlaggedFeatures.Server.T164964_BlobReplicationNewEncrypting = newEncrypting;
            string connection;
            Dictionary<string, byte[]> files;
            string importRoot;
            try
            {
                connection = ExportPackage("repl-a", out files, out importRoot);
            }
            finally
            {
                FlaggedFeatures.Server.T164964_BlobReplicationNewEncrypting = false;
            }
            var transport = new MFReplicationTransport();
            // Before import, the transport queues exactly one package, "pkg", with status
            // ImportedNext.
            var queued = transport.GetExternalDirectories(connection, VaultGuid).GetAllItems().Single();
            Assert.Equal(("pkg", ReplicationPackageStatus.ImportedNext), (queued.packageName, queued.packageStatus));

            transport.ProcessPackages(importRoot, Passkey, connection, VaultGuid, "Vault");
            var imported = Path.Combine(importRoot, "pkg");
            // Every file arrives byte-equal, and no Ready.ebin is left in the imported folder.
            Assert.Equal(files, FileTree.Read(imported, files.Keys.ToArray()));
            Assert.False(File.Exists(Path.Combine(imported, "Ready.ebin")));

            // The server marks the package imported; finalizing tells the transport, which no longer queues it.
            File.WriteAllText(Path.Combine(imported, "Imported_" + VaultGuid), "");
            // Finalizing after the Imported_ marker is written leaves no TransportSignal file and
            // empties the queue.
            transport.ProcessPackagesFinalize(imported, connection);
            Assert.False(File.Exists(Path.Combine(imported, "TransportSignal")));
            Assert.Equal(0, transport.GetExternalDirectories(connection, VaultGuid).Count);
        }

        [Fact]
        public void AWriteLongerThanAFragmentFillsEachFragmentToItsSize()
        {
            var folder = FileTree.NewFolder();
            var split = new SplitStream(100, "MFREPacket", folder);
            // A single 250-byte write with a fragment size of 100 fills files 0 and 1 with 100
            // bytes each and leaves 50 bytes in file 2.
            split.Write(new byte[250], 0, 250);
            split.Close();
            Assert.Equal(new long[] { 100, 100, 50 }, Enumerable.Range(0, 3).Select(i => new FileInfo(Path.Combine(folder, "MFREPacket" + i + ".ebin")).Length));
        }

        [Fact]
        public void ADamagedFragmentIsDetectedAndFetchedAgain()
        {
            var connection = ExportPackage("repl-b", out var files, out var importRoot);
            var replication = new ReplicationClass();
            var damaged = false;
            IReadOnlyList<string> corrupted = null;
            replication.Events.InflatingPackage += (sender, e) =>
            {
                // Only the first inflation is damaged, by flipping one middle byte of fragment 0;
                // the flag keeps the fetched-again copy intact.
                if (damaged)
                    return;
                var fragment = Path.Combine(e.PackagePath, "MFREPacket0.ebin");
                var bytes = File.ReadAllBytes(fragment);
                bytes[bytes.Length / 2] ^= 0xFF;
                File.WriteAllBytes(fragment, bytes);
                damaged = true;
            };
            replication.Events.FileCorruptionDetected += (sender, e) => corrupted = e.CorruptedFiles;

            replication.ProcessPackages(importRoot, Passkey, connection, VaultGuid, "Vault", CancellationToken.None);

            // The event names only that fragment; the path is split on either separator.
            Assert.Equal("MFREPacket0.ebin", corrupted.Select(file => file.Split('\\', '/').Last()).Single());
            Assert.Equal(files, FileTree.Read(Path.Combine(importRoot, "pkg"), files.Keys.ToArray()));
        }

        [Fact]
        public void CancelStopsTheRepairAndMarksThePackageFailed()
        {
            var connection = ExportPackage("repl-c", out _, out var importRoot);
            var replication = new ReplicationClass();
            var inflations = 0;
            replication.Events.InflatingPackage += (sender, e) =>
            {
                // The first inflation overwrites fragment 0 with 16 zero bytes; cancelling on the
                // corruption event must stop any second inflation.
                if (inflations++ == 0)
                    File.WriteAllBytes(Path.Combine(e.PackagePath, "MFREPacket0.ebin"), new byte[16]);
            };
            replication.Events.FileCorruptionDetected += (sender, e) => replication.Cancel();

            Assert.ThrowsAny<Exception>(() => replication.ProcessPackages(importRoot, Passkey, connection, VaultGuid, "Vault", CancellationToken.None));
            Assert.Equal(1, inflations);
            // The cancelled import leaves a Failed_ marker for the vault in the package folder.
            Assert.True(File.Exists(Path.Combine(importRoot, "pkg", "Failed_" + VaultGuid)));
        }

        [Fact]
        public void AFailedImportIsReportedThenRemovedFromTheQueue()
        {
            var connection = ExportPackage("repl-d", out _, out var importRoot);
            var transport = new MFReplicationTransport();

            // A wrong passkey makes the import throw; ReportDownloadErrors then reports it, after
            // which no TransportErrorSignal remains and the package is queued as Failed.
            Assert.ThrowsAny<Exception>(() => transport.ProcessPackages(importRoot, "wrong passkey", connection, VaultGuid, "Vault"));
            transport.ReportDownloadErrors(importRoot, connection, true);
            Assert.False(File.Exists(Path.Combine(importRoot, "pkg", "TransportErrorSignal")));
            var failed = transport.GetExternalDirectories(connection, VaultGuid).GetAllItems().Single();
            Assert.Equal(("pkg", ReplicationPackageStatus.Failed), (failed.packageName, failed.packageStatus));

            // Removing the package by name empties the queue.
            transport.RemoveExternalDirectories(connection, new[] { "pkg" });
            Assert.Equal(0, transport.GetExternalDirectories(connection, VaultGuid).Count);
        }
    }
}
