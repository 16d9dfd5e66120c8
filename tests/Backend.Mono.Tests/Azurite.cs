using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Xunit;

namespace Backend.Mono.Tests
{
    /// <summary>
    /// Azurite's blob service (the npm package, installed by .ci/run) on 127.0.0.1 at a free port, with its data in
    /// a temporary folder; stopped when the tests of the collection end.
    /// </summary>
    public sealed class Azurite : IDisposable
    {
        private readonly Process process;
        private readonly string location = Path.Combine(Path.GetTempPath(), "azurite-" + Guid.NewGuid().ToString("N"));
        private readonly CloudBlobClient client;

        public Azurite()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Directory.CreateDirectory(location);
            process = Process.Start(new ProcessStartInfo("azurite-blob", $"--blobHost 127.0.0.1 --blobPort {port} --location \"{location}\" --silent")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            for (var attempt = 0; ; attempt++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        break;
                }
                catch (SocketException) when (attempt < 300)
                {
                    Thread.Sleep(100);
                }
            }

            // The emulator's well-known account, at this port.
            client = new CloudStorageAccount(CloudStorageAccount.DevelopmentStorageAccount.Credentials,
                new Uri($"http://127.0.0.1:{port}/devstoreaccount1"), null, null, null).CreateCloudBlobClient();
        }

        /// <summary>
        /// Makes a new container and returns the plug-in options for a transport folder in it: the container's SAS
        /// URI in the AuthType=C form, given as plain text.
        /// </summary>
        public string PluginOptions(string folderName, out CloudBlobContainer container)
        {
            container = client.GetContainerReference("repl" + Guid.NewGuid().ToString("N"));
            container.Create();
            var sas = container.GetSharedAccessSignature(new SharedAccessBlobPolicy
            {
                Permissions = SharedAccessBlobPermissions.Read | SharedAccessBlobPermissions.Write | SharedAccessBlobPermissions.List |
                    SharedAccessBlobPermissions.Delete | SharedAccessBlobPermissions.Create,
                SharedAccessExpiryTime = DateTimeOffset.UtcNow.AddHours(2)
            });
            return $"FolderName={folderName};AuthType=C;{container.Uri}{sas}";
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            Directory.Delete(location, true);
        }
    }

    [CollectionDefinition(Name)]
    public class AzuriteCollection : ICollectionFixture<Azurite>
    {
        public const string Name = "Azurite";
    }
}
