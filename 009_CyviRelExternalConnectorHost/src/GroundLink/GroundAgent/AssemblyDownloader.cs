/*
 * Fetches a newer copy of the extensibility assembly from the cloud agent and caches it beside the
 * application folder. ExtensibilityDownload compares the version the cloud agent reports with the
 * vault server's version. CloudVersionDownload then does nothing when the cached file is already
 * that new or another download holds a fresh lock file; otherwise it writes the received bytes and
 * passes them to SignatureCheck. SignatureCheck reads the file's public key in a throwaway
 * AppDomain and deletes the file when the key differs. Only a saved and verified file leads to a
 * vault application restart request.
 */
using CyviRel.ExternalConnectorHost.GroundLink.CloudAgent;
using CyviRel.Extensibility.Applications;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.Domain.Dashboards;
using CyviRel.GroundLink;
using CyviRelAPI;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Threading;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
   public class AssemblyDownloader
    {

        public IApplicationContext LocalAppContext { get; private set; }

        public CyviRelAPI.Vault PermanentVault
        {
            get
            {
                return this.LocalAppContext.PermanentVault;
            }
        }
        public GroundLinkLogger Logger { get; private set; }

        public AssemblyDownloader(IApplicationContext localAppContext, GroundLinkLogger logger = null)
        {
            if (localAppContext == null)
                throw new ArgumentNullException(nameof(localAppContext));
            this.LocalAppContext = localAppContext;
            this.Logger = logger;
        }

        /// <summary>
        /// Takes the parent of the application folder, stripping a trailing backslash first so it
        /// isn't taken as the folder itself. For example, C:\Apps\Vault\ becomes C:\Apps\Vault,
        /// then C:\Apps, which gives C:\Apps\cloud.Extensibility.dll; without the trailing
        /// backslash, one step reaches the same result.
        /// </summary>
        public string GetCachePathForFile(FileDownloadInfo fdi)
        {
            var path = this.LocalAppContext.Path;
            if (path.EndsWith("\\"))
            {
                path = Path.GetDirectoryName(path);
            }
            path = Path.GetDirectoryName(path);
            return Path.Combine(path, GetCachedFileName(fdi));
        }

        /// <summary>
        /// Returns the name of cloud file on the remote server
        /// </summary>
        public static string GetRealFileName(FileDownloadInfo fdi)
        {
            // Only the Extensibility value is mapped; any other value throws
            // NotImplementedException, as in GetCachedFileName.
            switch (fdi)
            {
                case FileDownloadInfo.Extensibility:
                    return "MFiles.Extensibility.dll";
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the name of the local cached file
        /// </summary>
        public static string GetCachedFileName(FileDownloadInfo fdi)
        {
            switch (fdi)
            {
                case FileDownloadInfo.Extensibility:
                    return "cloud.Extensibility.dll";
            }
            throw new NotImplementedException();
        }

        public bool ExtensibilityDownload(ICloudAgentV1 cloudAgent)
        {
            // Both strings are parsed as Version, which throws on malformed text, and that
            // exception leaves this method. A download is tried only when the cloud agent is
            // strictly newer: 2.1 against a vault at 2.0 proceeds, while 2.0 against 2.0 returns
            // false.
            var cloudAgentVersion = new Version(cloudAgent.VersionRequest());
            var vaultVersion = new Version(this.PermanentVault.GetServerVersionOfVault().Display);
            if (cloudAgentVersion <= vaultVersion)
                return false;
            bool result = false;
            if (CloudVersionDownload(cloudAgent, cloudAgentVersion, FileDownloadInfo.Extensibility))
            {
                result = true;
            }
            if (result)
            {
                Logger?.Info(Strings.GroundLink_FileDownloadSuccessful);
                // Requested only after the file was saved and passed the signature check; every
                // other path returns false without a restart.
                this.LocalAppContext.ServerAccess.RequestVaultApplicationRestart();
                return true;
            }
            return false;
        }

        private bool CloudVersionDownload(ICloudAgentV1 cloudAgent, Version cloudVersion, FileDownloadInfo fdi)
        {
            var filename = GetCachePathForFile(fdi);
            var lockFile = filename + ".lock";
            // A cached file at or above the cloud version means there is nothing to do; an
            // unreadable or versionless file lands in the catch and is downloaded again.
            if (File.Exists(filename))
            {
                try
                {
                    // Find out the exact file version
                    var exisVersion = new Version(FileVersionInfo.GetVersionInfo(filename).FileVersion);
                    // Check if the version changed, do not even bother
                    if (exisVersion >= cloudVersion)
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    // Something is wrong with exis file, redownload..
                }
            }
            // The lock file holds a UTC file time. A lock younger than 60 seconds means another
            // download is under way, so this call returns and leaves that lock in place. An older
            // lock is deleted, and an unparseable one is ignored and overwritten below.
            if (File.Exists(lockFile))
            {
                try
                {
                    // Lock whatever.lock contains a DateTimeUtc.ToFileTimeUtc(). Read it, so we know how old this thing is..
                    var dt = DateTime.FromFileTimeUtc(long.Parse(File.ReadAllText(lockFile)));
                    if ((DateTime.UtcNow - dt).TotalSeconds > 60)
                    {
                        // The file-lock is old, where we trying to access is too old, no need to care about them.
                        File.Delete(lockFile);
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    // Something is wrong with it, lets just ignore it.
                }
            }
            // From here the finally block always removes the lock, whether the response is empty,
            // the save or signature check throws, or the file is kept.
            try
            {
                // lock whatever..
                File.WriteAllText(lockFile, DateTime.UtcNow.ToFileTimeUtc().ToString());
                Logger?.Info(string.Format(Strings.GroundLink_FileDownloadNeeded, fdi.ToString(), cloudVersion.ToString()));
                var response = cloudAgent.FileDownload(fdi);
                if (response.IsEmpty)
                {
                    Logger?.Info(Strings.GroundLink_FileDownloadFailed);
                    return false;
                }
                try
                {
                    File.WriteAllBytes(filename, response.Content);
                    // On a key mismatch, SignatureCheck deletes the file and throws; the catch
                    // below turns that into a logged failure and false.
                    SignatureCheck(filename);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger?.Error(Strings.GroundLink_FileDownloadSaveFailed, ex);
                    return false;
                }
            }
            finally
            {
                // unlock..
                try { File.Delete(lockFile); } catch (Exception) { }
            }
        }

        /// <summary>
        /// Loads the candidate in a separate AppDomain, so it never enters the current domain and
        /// is dropped when that domain unloads. Any failure, including a key mismatch, deletes the
        /// file and is rethrown to the caller.
        /// </summary>
        private void SignatureCheck(string filename)
        {
            var testDomain = default(AppDomain);
            var signatureCheckResult = default(Exception);
            try
            {
                var containerAsmFile = Assembly.GetAssembly(typeof(AssemblyLoader.Tester)).Location;
                var basePath = Path.GetDirectoryName(containerAsmFile);

                testDomain = AppDomain.CreateDomain("Tester", null, basePath, "", false);
                // While the Tester proxy is unwrapped, assembly lookups in this domain are
                // answered from already loaded assemblies with the same full name; the handler is
                // removed again in finally.
                AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainAssemblyResolve;
                var tester = (AssemblyLoader.Tester)testDomain.CreateInstanceFromAndUnwrap(containerAsmFile, typeof(AssemblyLoader.Tester).FullName);
                var publicKey = tester.LoadPublicKey(filename);
                // The candidate must carry exactly the same public key bytes as the calling
                // assembly's name. A mismatch is stored rather than thrown at once, so the test
                // domain is unloaded first.
                var ourPublicKey = Assembly.GetCallingAssembly().GetName().GetPublicKey();

                if (!publicKey.SequenceEqual(ourPublicKey))
                {
                    signatureCheckResult = new Exception(ErrorStrings.GroundLink_FileSignatureError);
                }
            }
            catch (Exception ex)
            {
                signatureCheckResult = ex;
            }
            finally
            {
                if (testDomain != null)
                    AppDomain.Unload(testDomain);
                AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomainAssemblyResolve;
            }
            if (signatureCheckResult != null)
            {
                Logger?.Error(Strings.GroundLink_RemovingInvalidFile, signatureCheckResult);
                File.Delete(filename);
                throw signatureCheckResult;
            }
        }

        private Assembly CurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
        {
            return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.FullName == args.Name);
        }
    }
}
