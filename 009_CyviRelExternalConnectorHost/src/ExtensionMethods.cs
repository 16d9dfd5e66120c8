namespace CyviRel.ExternalConnectorHost
{
    using System.Collections.Generic;
    using System.Linq;
    using CyviRel.Common.Types;

    /// <summary>
    /// Several common extension methods.
    /// </summary>
    internal static class ExtensionMethods
    {
        /// <summary>
        /// Creates FileInfoForFIX objects belonging to the SearchResultsItems.
        /// </summary>
        /// <param name="item">The item for whose files to create file info objects of.</param>
        /// <param name="destroyed">Boolean whether the item has been destroyed.</param>
        /// <param name="timestamp">Logical timestamp of the item.</param>
        /// <param name="includeAllFileIds">Should all file ids be included in the FileInfoForFIX objects.</param>
        internal static IEnumerable<FileInfoForFIX> GetAsFileInfoForFix(this SearchResultsItem item, bool destroyed, LogicalTimestamp timestamp, bool includeAllFileIds)
        {
            FileIdCollection fileIds;
            if (includeAllFileIds)
            {
                // Every file id of the item goes into one collection, and that same instance
                // becomes AllFiles on each record below. For an item with files 3 and 7, both
                // records list 3 and 7.
                fileIds = new FileIdCollection(item.Files.Select(f => f.FileVersion.FileId).ToList());
            }
            else
            {
                // When not including all ids, AllFiles gets an empty collection rather than null.
                fileIds = new FileIdCollection();
            }

            // The iterator body runs only when the result is enumerated, once per enumeration. An
            // item with no files yields no records.
            foreach (var file in item.Files)
            {
                // Each file gets one record carrying its own version and size. The item score is
                // narrowed to float. Properties are empty and the modification time is the zero
                // file time.
                var info = new FileInfoForFIX()
                {
                    ObjFileVersion =
                        new ObjFileVer(item.ObjectLevelInfo.ObjID, file.FileVersion),
                    Destroyed = destroyed,
                    Extension = file.Extension,
                    RelativeRelevanceScore = (float)item.Score,
                    LogicalSize = file.Size,
                    AllFiles = fileIds,
                    LogicalVersion = timestamp,
                    ObjectData = new ObjectVersionExWithProperties(item, new PropertyValueCollection(), null),
                    LastModifiedForIndexing = Constants.ZeroFileTimeUtc,
                    RepositoryPath = null
                };

                yield return info;
            }
        }

    }
}
