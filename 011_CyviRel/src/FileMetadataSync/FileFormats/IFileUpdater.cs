/*
 * Contract each file-format handler meets: detect and list prefixed metadata references in a file,
 * write property values into a copy, and report the extensions it handles.
 */
using CyviRelAPI;
using CyviRel.Common.Settings;
using System.Collections.Generic;

namespace CyviRel.FileMetadataSync.FileFormats
{
    internal interface IFileUpdater
    {
        bool ContainsCyviRelProperties(string srcFile);

        Strings GetCyviRelProperties(string srcFile);

        bool UpdateDocumentMetadata(EmbeddedMetadataProperties properties, string srcFile, string dstFile, ImmutableNode settings);

        IEnumerable<string> GetSupportedExtensions();
    }
}
