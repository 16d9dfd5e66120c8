using System.Runtime.InteropServices;
using CyviRelAPI;

namespace CyviRel.FileMetadataSync
{
    /// <summary>
    /// Interface for the file metadata updater.
    /// </summary>
    [Guid("36C4C7A5-2C64-5871-BDA7-0DBEBF99E2F4")]
    [ComVisible(true)]
    public interface IFileMetadataUpdater
    {
        /// <summary>
        /// A helper method that can be used to check the updater can update files in the vault.
        /// </summary>
        void HealthCheck();
        /// <summary>
        /// Signals that cached settings must be reloaded before the next use.
        /// </summary>
        void MarkSettingsDirty();
        /// <summary>
        /// Determines whether the given file has MFiles properties.
        /// </summary>
        /// <param name="srcFile">The file.</param>
        bool ContainsCyviRelProperties(string srcFile, bool failOnUnsupportedFile);

        /// <summary>
        /// Gets the m files properties.
        /// </summary>
        /// <param name="srcFile">The source file.</param>
        Strings GetCyviRelMetadataRefs(string srcFile, bool failOnUnsupportedFile);
        /// <summary>
        /// Gets the properties.
        /// </summary>
        EmbeddedMetadataProperties GetProperties(Vault vault, ObjVer objVer);

        /// <summary>
        /// Fetches only the properties named by metadataRefs, such as those returned by
        /// GetCyviRelMetadataRefs.
        /// </summary>
        EmbeddedMetadataProperties GetPropertiesForMetadataReferences(Vault vault, ObjVer objVer, Strings metadataRefs);
        /// <summary>
        /// Updates the metadata in the given files.
        /// </summary>
        bool UpdateFileMetadataFromProperties(Vault vault, EmbeddedMetadataProperties properties, string srcFile, string dstFile, bool failOnUnsupportedFile);
    }
}
