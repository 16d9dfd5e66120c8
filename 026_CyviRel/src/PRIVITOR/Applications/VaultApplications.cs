/*
 * Builds the set of application providers for one vault by combining applications listed in the
 * configuration section with custom applications assigned in the vault. Each assigned application
 * is downloaded into a fresh temporary folder and copied into a per-site, per-vault folder under
 * App_Data, unless its stored hash file already matches the vault's checksum. One static write
 * lock serializes this file work across all instances. Afterwards every archive and configured
 * path becomes a provider, and Providers is cleared and refilled with internal configured
 * applications plus assigned applications whose ID and version match.
 */
using CyviRelAPI;
using MivaLia;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;

namespace PRIVITOR.Applications
{
    public class VaultApplications
    {
        /// <summary>
        /// ApplicationCache calls this on first access or forced reload, and again when a requested
        /// GUID is missing, so each call rebuilds Providers from scratch rather than adding to it.
        /// </summary>
        public void Load(LogicContext context)
        {
            // Fetch application paths
            var AppsFromConfigSection = GetApplicationsFromConfigSection(context);
            // Internal configured applications are remembered by path so they can bypass the ID
            // and version match against vault assignments below.
            var internalAppPaths = AppsFromConfigSection.Where(app => app.IsInternal).Select(app => app.ApplicationPath).ToList();

            // Get the application assignments.
            var customApps = context.Vault.CustomApplicationManagementOperations.GetCustomApplicationsEx( MFExtApplicationPlatform.MFExtApplicationPlatformWeb);

            // Download assigned applications that are not installed and update application if hashes mismatch. 
            // Do not allow parallel processing of the same resources.
            List<string> downloadedApps = new List<string>();
            // All paths are rebuilt per application; Server.MapPath needs HttpContext.Current, so
            // this only works while handling a request.
            foreach (CustomApplication customApp in customApps)
            {
                string appDataDirectoryPath = HttpContext.Current.Server.MapPath(@"~/App_Data/");
                string siteId = PRIVITOR.Utils.Helper.GetSiteIdentification();
                // Colons in the site identification are replaced with underscores so the value can
                // be used as a single folder name.
                string siteDataPath = appDataDirectoryPath + ( siteId.Contains(":") ? siteId.Replace(':', '_') : siteId);
                string vaultDirectoryPath = siteDataPath + @"\" + context.Vault.GetGUID();
                string appDirectoryPath = vaultDirectoryPath + @"\" + customApp.ID;
                string appArchivePath = appDirectoryPath + @"\customapplication.zip";
                string hashSavePath = appDirectoryPath + @"\hash.txt";
                // A configured temp path takes priority; otherwise a subfolder of the system temp
                // folder is used.
                string tempDirPath = context.Settings.SystemLevel.TempPath;
                if (string.IsNullOrEmpty(tempDirPath))
                    tempDirPath = Path.GetTempPath() + ".MFilesApplicationTemp";
                // Each application gets its own working folder named by a new GUID in braces ("B"
                // format), so concurrent loads never share temporary files; a backslash is added
                // only when the temp path lacks one.
                string tempWorkingDirPath = tempDirPath + (tempDirPath.EndsWith(@"\") ? "" : @"\") + System.Guid.NewGuid().ToString("B");
                string tempArchivePath = tempWorkingDirPath + @"\customapplication.zip";
                string tempHashPath = tempWorkingDirPath + @"\hash.txt";

                //
                // Create directories for storing the ziped applications if they do not exist already.
                //
                if (!System.IO.Directory.Exists(siteDataPath))
                    System.IO.Directory.CreateDirectory(siteDataPath);
                // Checked in parent-to-child order; the temporary working folder is always new, so
                // it is always created here.
                if (!System.IO.Directory.Exists(vaultDirectoryPath))
                    System.IO.Directory.CreateDirectory(vaultDirectoryPath);
                if (!System.IO.Directory.Exists(appDirectoryPath))
                    System.IO.Directory.CreateDirectory(appDirectoryPath);
                if (!System.IO.Directory.Exists(tempDirPath))
                    System.IO.Directory.CreateDirectory(tempDirPath);
                if (!System.IO.Directory.Exists(tempWorkingDirPath))
                    System.IO.Directory.CreateDirectory(tempWorkingDirPath);

                // Protect resources with locks.
                m_resourceLock.EnterWriteLock();
                // The write lock covers download and copy together, and release sits in finally so
                // a failed download does not leave the lock held.
                try
                {
                    //
                    // If application zip file is not installed then install/update it.
                    //
                    if (!File.Exists(appArchivePath))
                    {
                        // Download to temp.
                        DownloadCustomApplicationZipFile(context, customApp, tempArchivePath);
                        // The hash file stores the checksum reported by the vault, not one
                        // computed from the downloaded bytes; later loads compare against this
                        // stored value.
                        using (StreamWriter sw = File.CreateText(tempHashPath))
                        {
                            sw.WriteLine(customApp.ChecksumHash);
                        }

                        //Push to real folder.
                        File.Copy(tempArchivePath, appArchivePath, true);
                        File.Copy(tempHashPath, hashSavePath, true);
                        // The working folder is deleted only after both copies succeed; if a copy
                        // throws, it stays on disk.
                        Directory.Delete(tempWorkingDirPath, true);

                        // Add the file to downloaded applications.
                        downloadedApps.Add(appArchivePath);
                    }
                    else
                    {
                        //
                        // Check the hash of the application to update outdated versions.
                        //
                        string hash = string.Empty;
                        // Only the first line is read; WriteLine's line ending is stripped by
                        // ReadLine, so the stored value compares equal to the original checksum.
                        using (StreamReader sr = File.OpenText(hashSavePath))
                        {
                            hash = sr.ReadLine();
                        }

                        //
                        // If hash does not match update the existing application.
                        //
                        if (!customApp.ChecksumHash.Equals(hash))
                        {
                            // Download to temp.
                            DownloadCustomApplicationZipFile(context, customApp, tempArchivePath);
                            using (StreamWriter sw = File.CreateText(tempHashPath))
                            {
                                sw.WriteLine(customApp.ChecksumHash);
                            }

                            // Make sure the memory gets freed after we do process locks the archive.
                            System.GC.Collect();
                            // Finalizers of any undisposed objects still holding the archive open
                            // run here, before the existing files are deleted and replaced.
                            System.GC.WaitForPendingFinalizers();
                            
                            //Push to real folder.
                            File.Delete(appArchivePath);
                            File.Delete(hashSavePath);
                            File.Copy(tempArchivePath, appArchivePath, true);
                            File.Copy(tempHashPath, hashSavePath, true);
                            Directory.Delete(tempWorkingDirPath, true);

                            // Add the file to downloaded applications.
                            downloadedApps.Add(appArchivePath);
                        }
                        else
                        {
                            // Add the file to downloaded applications.
                            downloadedApps.Add(appArchivePath);
                            // With a matching hash the existing archive is reused and the unused
                            // working folder is removed.
                            Directory.Delete(tempWorkingDirPath, true);
                        }
                    }
                }
                finally
                {
                    // Let go of the locks.
                    m_resourceLock.ExitWriteLock();
                }
            }

            //
            // Construct the application providers for everything.
            //
            var allAppPaths = Enumerable.Empty<string>().Union(downloadedApps).Union(AppsFromConfigSection.Select(app => app.ApplicationPath).ToList()).ToList();
            // Union drops duplicate paths; GetProvider reads appdef.xml for each one, so a single
            // broken application throws and aborts Load before Providers is touched.
            var providers   = allAppPaths.Select(path => ApplicationProvider.GetProvider(path)).ToList();

            // Clearing happens only after every provider was built, so a failure above leaves the
            // previous set intact.
            this.Providers.Clear();
            foreach (ApplicationProvider provider in providers)
            {
                // Matching is an exact string comparison against the configured ApplicationPath.
                if (internalAppPaths.Contains(provider.ApplicationPath))
                {
                    this.Providers[ provider.Guid ] = provider;
                }
                else
                {
                    foreach (CustomApplication caApp in customApps)
                    {
                        // Vault IDs may carry braces, e.g. "{AB12}" becomes "AB12" and matches an
                        // appdef GUID "ab12" case-insensitively; the version must also match,
                        // otherwise the downloaded provider is left out.
                        if (!string.IsNullOrEmpty(caApp.ID) && string.Equals(caApp.ID.Replace("{","").Replace("}",""), provider.Guid, System.StringComparison.OrdinalIgnoreCase) &&
                            string.Equals(caApp.Version, provider.ApplicationInfo.Version, System.StringComparison.OrdinalIgnoreCase))
                        {
                            this.Providers[provider.Guid] = provider;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves application configuration records from configuration file.
        /// </summary>
        /// <param name="context">The context for vault and settings.</param>
        /// <returns>The application configuration records.</returns>
        private static IEnumerable<Configuration.MFilesApplicationConfiguration> GetApplicationsFromConfigSection(LogicContext context)
        {
            // The section is read on every Load; when it is absent only vault-assigned
            // applications are used.
            var appSection = System.Configuration.ConfigurationManager.GetSection(@"mfiles/mfiles.privitor") as Configuration.PRIVITORConfiguration;
            if (appSection == null)
                return Enumerable.Empty<Configuration.MFilesApplicationConfiguration>();

            // Entries without a VaultGuid apply to every vault; Guid.Parse makes braced and plain
            // forms compare equal, but an unparseable value throws FormatException.
            var retn = appSection.Applications
                .Cast<Configuration.MFilesApplicationConfiguration>()
                .Where(app => string.IsNullOrEmpty(app.VaultGuid) || System.Guid.Parse(app.VaultGuid) == System.Guid.Parse(context.Vault.GetGUID()))
                .ToList();

            return retn;

        }

        private static void DownloadCustomApplicationZipFile(LogicContext context, CustomApplication customApplication, string targetZipFilePath)
        {
            // The target path sits in a freshly created working folder, so OpenWrite starts a new
            // file.
            FileInfo fileInfo = new FileInfo(targetZipFilePath);
            var downloadSession = context.Vault.CustomApplicationManagementOperations.DownloadCustomApplicationBlockBegin(customApplication.ID);

            // 1024 × 960 = 983,040 bytes per request.
            var maxBlockSize = 1024 * 960; // 960k
            var currentPosition = (long)0;
            using (var writer = new BinaryWriter(fileInfo.OpenWrite()))
            {
                byte[] packet = null;
                // The loop runs until a packet comes back shorter than the block size; e.g.
                // 2,000,000 bytes arrive as 983,040, 983,040 and 33,920, and the third packet ends
                // the loop.
                while (packet == null || packet.Length == maxBlockSize)
                {
                    packet = (byte[])context.Vault.CustomApplicationManagementOperations.DownloadCustomApplicationBlock(downloadSession.DownloadID, maxBlockSize, currentPosition);
                    writer.Write(packet);
                    writer.Flush();

                    // The offset advances by the bytes actually received, so the next request
                    // continues where this one ended.
                    currentPosition = currentPosition + packet.Length;
                }
            }
        }
        /// <summary>
        /// The applications in this vault, keyed by their GUID.
        /// </summary>
        public Dictionary<string, ApplicationProvider> Providers = new Dictionary<string, ApplicationProvider>();
        /// <summary>
        /// Static, so one lock is shared by every vault and instance in the process.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim m_resourceLock = new System.Threading.ReaderWriterLockSlim();
    }
}
