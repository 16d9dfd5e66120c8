/*
 * Drives the blob storage transport plug-in directly through TransportInitializer, which loads the
 * plug-in assembly named after the text before the braces in the configuration. The tests cover an
 * upload, download and remove round trip, a download skipped because of an ignore file, and the
 * refusal of an unknown plug-in name.
 */
using System;
using System.IO;
using System.Linq;
using CyviRel.DataTransport;
using Xunit;

namespace Backend.Mono.Tests.TransportPluginBlobStorage
{
    [Collection(AzuriteCollection.Name)]
    public class BlobStoragePluginTests
    {
        private readonly Azurite azurite;

        public BlobStoragePluginTests(Azurite azurite)
        {
            this.azurite = azurite;
        }

        [Fact]
        public void LoadedByNameRoundTripsADirectoryThroughBlobStorage()
        {
            var configuration = "BlobStorage{" + azurite.PluginOptions("plugin-a", out _) + "}";
            var source = FileTree.NewFolder();
            var package = Path.Combine(source, "pkg1");
            // The package holds data files at two depths and an empty file named Ready.
            var files = FileTree.Write(package, ("a.ebin", 70000), ("sub/b.ebin", 10), ("Ready", 0));

            var initializer = new TransportInitializer();
            var uploader = initializer.Initialize(package, configuration);
            Assert.Equal("CyviRel.TransportPlugin.BlobStorage.dll", Path.GetFileName(uploader.GetType().Assembly.Location));
            var options = new TransportOptions();
            // Finalizing the upload with the result of UploadDirectory removes the local package
            // folder.
            uploader.FinalizeDirectoryUpload(options, uploader.UploadDirectory(options));
            Assert.False(Directory.Exists(package));

            var target = FileTree.NewFolder();
            var downloader = new TransportInitializer().Initialize(target, configuration);
            // The download returns the names it fetched, and the directory stays listed remotely
            // until RemoveExternalDirectory deletes it.
            Assert.Equal(new[] { "pkg1" }, downloader.DownloadDirectories(options));
            Assert.Equal(files, FileTree.Read(Path.Combine(target, "pkg1"), files.Keys.ToArray()));
            Assert.Equal(new[] { "pkg1" }, downloader.GetExternalDirectories(options));

            downloader.RemoveExternalDirectory("pkg1", options.ReadyFileName, true);
            Assert.Empty(downloader.GetExternalDirectories(options));
        }

        [Fact]
        public void WithoutTheReadyCheckADirectoryThatHasAnIgnoreFileButNoReadyFileIsSkipped()
        {
            var configuration = "BlobStorage{" + azurite.PluginOptions("plugin-b", out _) + "}";
            var package = Path.Combine(FileTree.NewFolder(), "pkg2");
            FileTree.Write(package, ("a.ebin", 10));
            // The ready check is off, so pkg2 uploads without a Ready file.
            var options = new TransportOptions { CheckReadyFileExistence = false };
            new TransportInitializer().Initialize(package, configuration).UploadDirectory(options);

            var downloader = new TransportInitializer().Initialize(FileTree.NewFolder(), configuration);
            // FinalizeDownload leaves an Imported_test file for pkg2; with the ignore check on for
            // that name, the next download skips pkg2.
            downloader.FinalizeDownload("Imported_test", "pkg2");
            options.IgnoreFileName = "Imported_test";
            options.CheckIgnoreFileExistence = true;

            Assert.Empty(downloader.DownloadDirectories(options));
        }

        [Fact]
        public void AnUnknownPluginIsRefused()
        {
            var error = Assert.Throws<ApplicationException>(() => new TransportInitializer().Initialize(FileTree.NewFolder(), "NoSuchTransport{x}"));
            // The error message names the assembly that was looked for, built from the plug-in
            // name.
            Assert.Contains("CyviRel.TransportPlugin.NoSuchTransport.dll", error.Message);
        }
    }
}
