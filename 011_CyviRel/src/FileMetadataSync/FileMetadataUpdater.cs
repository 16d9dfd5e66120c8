/*
 * Acts as the COM-visible entry point that dispatches metadata work on a file to a format-specific
 * IFileUpdater, chosen by the lower-cased file extension. The constructor registers the format
 * handlers in a dictionary keyed by extension and hooks assembly resolution so dependent DLLs are
 * loaded from this assembly's folder. Property lookups clone the caller's vault into a new COM
 * object, query it, and release the clone and the passed-in COM arguments in finally blocks.
 * Callers therefore hand over ownership of those arguments. Settings are read from the vault once
 * and cached under a lock until MarkSettingsDirty clears them or a reload is forced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using CyviRel.Common.Settings;
using CyviRel.FileMetadataSync.FileFormats;

namespace CyviRel.FileMetadataSync
{
    [ComVisible(true)]
    [Guid("2C09E5D9-1ABD-5608-9DCE-D5A117551F7F")]
    public class FileMetadataUpdater : IFileMetadataUpdater
    {
        /// <summary>
        /// Cached settings node; null means the next LoadSettings call reads it from the vault
        /// again.
        /// </summary>
        private ImmutableNode settings = null;
        private IDictionary<string, IFileUpdater> updaters = new Dictionary<string, IFileUpdater>();
        /// <summary>
        /// Guards both reading and clearing of settings, so a reload and MarkSettingsDirty cannot
        /// interleave.
        /// </summary>
        private Object settingsLock = new Object();
        private RemoteVaultSettingsManager settingsManager = new RemoteVaultSettingsManager();

        public FileMetadataUpdater()
        {
            // Each new instance adds another subscription to the current AppDomain; the handler is
            // static, so repeated subscriptions all perform the same lookup.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolveFromCurrentDomain);

            // If two updaters report the same extension, the one added later replaces the earlier
            // entry, so this order decides which handler wins.
            AddUpdater(new Excel());
            AddUpdater(new Word());
            AddUpdater(new Powerpoint());
        }

        private static Assembly AssemblyResolveFromCurrentDomain(object sender, ResolveEventArgs args)
        {
            // Hack to fix assemblies in out-of-proc DLL loaded in x64 application
            string currentAssemblyLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string argsAssemblyName = args.Name;
            // Strips the display-name tail: "Foo, Culture=neutral" becomes "Foo", which is then
            // looked for as Foo.dll in this assembly's folder. A name with no comma, or starting
            // with one, is used whole.
            int argsAssemblyDelimiter = args.Name.IndexOf(',');
            if ( argsAssemblyDelimiter > 0)
            {
                argsAssemblyName = args.Name.Substring(0, argsAssemblyDelimiter);
            }
            string candidateFilePath = Path.Combine(currentAssemblyLocation, argsAssemblyName + ".dll");
            
            if (File.Exists(candidateFilePath))
            {
                return Assembly.LoadFrom(candidateFilePath);
            }
            else if (Assembly.GetExecutingAssembly().FullName == args.Name)
            {
                // When no file matches the simple name, a request for this assembly's exact full
                // name resolves to the assembly already loaded.
                return Assembly.GetExecutingAssembly();
            }

            // Returning null tells the runtime this handler could not resolve the name.
            return null;
        }

        private void AddUpdater(IFileUpdater updater)
        {
            foreach (string extension in updater.GetSupportedExtensions())
            {
                updaters[extension] = updater;
            }
        }

        private string GetExtension(string filename)
        {
            // Path.GetExtension includes the dot and returns "" for a name without an extension;
            // an empty string gets no dot and matches no updater.
            string extension = Path.GetExtension(filename);
            if (extension.Length > 0 && extension[0] != '.')
            {
                extension = '.' + extension;
            }
            // Lower-casing lets "Report.XLSX" find the ".xlsx" key registered by the Excel
            // updater.
            extension = extension.ToLower();
            return extension;
        }

        public void HealthCheck()
        {
            // let's assume nothing has gone wrong
        }

        public void MarkSettingsDirty()
        {

            // Only drops the cache; the next LoadSettings call, from any thread, performs the
            // reload.
            lock (settingsLock)
            {
                settings = null;
            }
        }

        #region IFileMetadataUpdater implementation

        /// <summary>
        /// failOnUnsupportedFile governs two cases: an unknown extension and an exception from the
        /// updater. When it is false, both yield false instead of throwing; when it is true, the
        /// updater's exception is rethrown with its original stack.
        /// </summary>
        public bool ContainsCyviRelProperties(string srcFile, bool failOnUnsupportedFile)
        {
            string extension = GetExtension(srcFile);

            if (updaters.ContainsKey(extension))
            {
                bool result = false;
                try
                {
                    result = updaters[extension].ContainsCyviRelProperties(srcFile);
                }
                catch (Exception)
                {
                    if (failOnUnsupportedFile)
                    {
                        throw;
                    }
                }
                return result;
            }
            
            
            if (failOnUnsupportedFile)
            {
                throw new ApplicationException("Unrecognized extension: " + extension);
            }

            return false;
        }

        public CyviRelAPI.Strings GetCyviRelMetadataRefs(string srcFile, bool failOnUnsupportedFile)
        {
            string extension = GetExtension(srcFile);

            if (updaters.ContainsKey(extension))
            {
                try
                {
                    // A swallowed exception falls through to the empty result below, so callers
                    // cannot tell a failed read from a file without references.
                    return updaters[extension].GetCyviRelProperties(srcFile);
                }
                catch (Exception)
                {
                    if (failOnUnsupportedFile)
                    {
                        throw;
                    }
                }
            }
            else if (failOnUnsupportedFile)
            {
                throw new ApplicationException("Unrecognized extension: " + extension);
            }

            return new CyviRelAPI.StringsClass();
        }

        /// <summary>
        /// Takes ownership of vaultOriginal and objVer: both are released in finally, so the caller
        /// must not use them afterwards. The returned object is not released and belongs to the
        /// caller.
        /// </summary>
        public CyviRelAPI.EmbeddedMetadataProperties GetProperties(CyviRelAPI.Vault vaultOriginal, CyviRelAPI.ObjVer objVer)
        {
            CyviRelAPI.VaultObjectPropertyOperations vaultObjectPropertyOperations = null;
            CyviRelAPI.Vault vault = null;
            try
            {
                vault = new CyviRelAPI.Vault();
                // The Vault used for the query is created and released entirely within this
                // method; only one release is applied to the caller's vaultOriginal.
                vault.CloneFrom(vaultOriginal);
                vaultObjectPropertyOperations = vault.ObjectPropertyOperations;
                return vaultObjectPropertyOperations.GetPropertiesForMetadataSyncEx(objVer);
            }
            finally
            {
                if (vault != null)
                {
                    Marshal.ReleaseComObject(vault);                    
                }
                if (vaultOriginal != null)
                {
                    Marshal.ReleaseComObject(vaultOriginal);
                }
                if (objVer != null)
                {
                    Marshal.ReleaseComObject(objVer);
                }
                if (vaultObjectPropertyOperations != null)
                {
                    Marshal.ReleaseComObject(vaultObjectPropertyOperations);
                }
            }
        }


        public CyviRelAPI.EmbeddedMetadataProperties GetPropertiesForMetadataReferences(CyviRelAPI.Vault vaultOriginal, CyviRelAPI.ObjVer objVer, CyviRelAPI.Strings metadataRefs)
        {
            CyviRelAPI.VaultObjectPropertyOperations vaultObjectPropertyOperations = null;
            CyviRelAPI.Vault vault = null;
            try
            {
                vault = new CyviRelAPI.Vault();
                vault.CloneFrom(vaultOriginal);
                vaultObjectPropertyOperations = vault.ObjectPropertyOperations;
                // Same ownership rules as GetProperties, with metadataRefs also released; the
                // vault returns only the properties selected by the given references.
                return vaultObjectPropertyOperations.GetPropertiesForMetadataSyncWithMetadataReferenceFilter(objVer, metadataRefs);
            }
            finally
            {
                if (vault != null)
                {
                    Marshal.ReleaseComObject(vault);
                }
                if (vaultOriginal != null)
                {
                    Marshal.ReleaseComObject(vaultOriginal);
                }
                if (objVer != null)
                {
                    Marshal.ReleaseComObject(objVer);
                }
                if (metadataRefs != null)
                {
                    Marshal.ReleaseComObject(metadataRefs);
                }
                if (vaultObjectPropertyOperations != null)
                {
                    Marshal.ReleaseComObject(vaultObjectPropertyOperations);
                }
            }
        }


        /// <summary>
        /// Releases vaultOriginal and properties on every path, including after an updater
        /// exception. Settings are loaded before the extension check and outside the inner try, so
        /// an error while loading them is thrown regardless of failOnUnsupportedFile.
        /// </summary>
        public bool UpdateFileMetadataFromProperties(CyviRelAPI.Vault vaultOriginal, CyviRelAPI.EmbeddedMetadataProperties properties, string srcFile, string dstFile, bool failOnUnsupportedFile)
        {
            CyviRelAPI.Vault vault = null;
            try
            {
                vault = new CyviRelAPI.Vault();
                vault.CloneFrom(vaultOriginal);

                string extension = GetExtension(srcFile);
                var settings = LoadSettings(vault, false);

                if (updaters.ContainsKey(extension))
                {
                    bool result = false;
                    try
                    {
                        // The cached settings node is passed down, and each updater reads its own
                        // sub-node from it, such as "Excel" or "PowerPoint".
                        result = updaters[extension].UpdateDocumentMetadata(properties, srcFile, dstFile, settings);
                    }
                    catch (Exception)
                    {
                        if (failOnUnsupportedFile)
                        {
                            throw;
                        }
                    }
                    return result;
                }
                
                if (failOnUnsupportedFile)
                {
                    throw new ApplicationException("Unrecognized extension: " + extension);
                }
                return false;
            }
            finally
            {
                if (vaultOriginal != null)
                {
                    Marshal.ReleaseComObject(vaultOriginal);
                }
                if (vault != null)
                {
                    Marshal.ReleaseComObject(vault);
                }
                if (properties != null)
                {
                    Marshal.ReleaseComObject(properties);
                }
            }
        }

        #endregion

        public ImmutableNode LoadSettings(CyviRelAPI.Vault vault, bool forceReload)
        {
            lock (settingsLock)
            {
                // Reads from the vault when nothing is cached or forceReload is true, and
                // otherwise returns the cached node. Holding the lock makes concurrent first calls
                // load only once.
                if(settings == null || forceReload)
                {
                    settingsManager.LoadSettingsFromVault(vault, SettingsGroup.GlobalServerSettingsGroup);
                    // Only this sub-node of the global server settings is cached and handed to the
                    // updaters.
                    settings = settingsManager.GetNode(SettingsGroup.GlobalServerSettingsGroup, "MFServer.PDFConverter");
                }

                return settings;
            }
        }
    }
}
