/*
 * Saves and restores the point where a folder crawl stopped. The internal constructor snapshots
 * the crawler's folder stack and object queue, either as a compact Path (structure version 1 or
 * above) or as the older arrays of unprocessed folder and object identities. GetPositionForCrawler
 * turns a saved position back into a ProcessingQueue, either by walking the Path against live
 * folder contents or by copying the arrays directly. Equality and hashing look only at the legacy
 * arrays.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Common.Types;
using System.Runtime.Serialization;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing.FolderCrawler
{
    [DataContract]
    public class CrawlerPosition
    {
        /// <summary>
        /// Stamped on every queue rebuilt from a Path; queues rebuilt from the legacy arrays get 0.
        /// </summary>
        public const int CurrentStructureVersion = 2;

        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Avoid breaking serialization format.")]
        [DataMember(IsRequired = false, Name = "folders")]
        public FolderIdentity[] Folders
        {
            get; set;
        }

        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Avoid breaking serialization format.")]
        [DataMember(IsRequired = false, Name = "objects")]
        public ObjectVersionIdentity[] Objects
        {
            get; set;
        }

        [DataMember(IsRequired = false, Name = "path")]
        public Path Path { get; set; }

        [DataMember(IsRequired = false, Name = "failedObjects")]
        public int FailedObjects { get; set; }

        [DataMember(IsRequired = false, Name = "reportedFailedObjects")]
        public int ReportedFailedObjects { get; set; }

        /// <summary>
        /// The constructor uses this value to pick the stored form, but GetPositionForCrawler
        /// chooses by whether Path is null.
        /// </summary>
        [DataMember(IsRequired = false, Name = "structureVersion")]
        public int StructureVersion { get; set; }

        /// <summary>
        /// Possibility to track position age.
        /// Deserialization of "dead"/null positions could be tracked easier.
        /// </summary>
        [DataMember(IsRequired = false, Name = "createdAtUtc")]
        public DateTime CreatedAtUtc { get; set; } = Constants.ZeroFileTimeUtc;

        public CrawlerPosition()
        {
        }

        internal CrawlerPosition(
            int structureVersion,
            Stack<CrawlerFolder> folders,
            Queue<CrawlerObject> objects,
            int failedObjects,
            int reportedFailedObjects)
        {
            this.StructureVersion = structureVersion;
            this.CreatedAtUtc = DateTime.UtcNow;

            if (structureVersion >= 1)
            {
                this.Path = Path.Create(folders, objects);
            }
            else
            {
                // A stack enumerates from top to bottom, so Reverse stores the folders
                // bottom-first, and folders already processed are dropped. With unprocessed A on
                // top of B, and C at the bottom, the array is [C, B, A].
                this.Folders = folders.Reverse()
                .Where(f => !f.Processed).Select(f => f.Identity).ToArray();

                this.Objects = objects.Select(o => o.Identity).ToArray();
            }
        }

        internal ProcessingQueue GetPositionForCrawler(
            IFolderContentsForIndexing folderContentSource)
        {
            if (this.Path != null)
            {
                return ParsePathForCrawler(this.Path, folderContentSource);
            }
            else
            {
                // Backwards compatibility: Parse data from old format.
                return ParseFullDataForCrawler(this.Folders, this.Objects);
            }
        }

        public override bool Equals(object obj)
        {
            if (!(obj is CrawlerPosition position))
            {
                return false;
            }

            if (ReferenceEquals(this, position))
            {
                return true;
            }

            // A null array compares as empty, so a position with null Folders equals one with an
            // empty array. Path, the counters, the version and the timestamp are not compared.
            var folders1 = (this.Folders ?? new FolderIdentity[0]);
            var folders2 = (position.Folders ?? new FolderIdentity[0]);

            if (folders1.Length != folders2.Length)
            {
                return false;
            }

            if (!folders1.SequenceEqual(folders2))
            {
                return false;
            }

            var objects1 = (this.Objects ?? new ObjectVersionIdentity[0]);
            var objects2 = (position.Objects ?? new ObjectVersionIdentity[0]);

            if (objects1.Length != objects2.Length)
            {
                return false;
            }

            if (!objects1.SequenceEqual(objects2))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses only the array lengths, which equal positions always share; 3 folders and 2 objects
        /// hash to 3 * 127 + 2 = 383.
        /// </summary>
        public override int GetHashCode()
            => (this.Folders?.Length ?? 0) * 127 + (this.Objects?.Length ?? 0);

        /// <summary>
        /// Any timestamp earlier than ZeroFileTimeUtc, such as default(DateTime), is raised to it,
        /// so age comparisons share a common floor.
        /// </summary>
        [OnDeserialized]
        protected void OnDeserialized(StreamingContext context)
        {
            // Protect: Null might be possible, but now can't be. Need a good comparison => UTC
            if (this.CreatedAtUtc < Constants.ZeroFileTimeUtc)
                this.CreatedAtUtc = Constants.ZeroFileTimeUtc;
        }

        /// <summary>
        /// Rebuilds the stack by walking down the path from the root. Each ancestor is pushed as
        /// processed, followed by those of its children that come before the next path folder, so
        /// those siblings stay on the stack to be crawled.
        /// </summary>
        private static ProcessingQueue ParsePathForCrawler(
            Path path, IFolderContentsForIndexing folderContentsSource)
        {
            var folders = new Stack<CrawlerFolder>();
            var objects = new Queue<CrawlerObject>();

            // All existence chects are done in Path parsing.
            var currentFolder = CrawlerFolder.Root(path.Root);

            foreach (var folderIdentity in path.GetFoldersExceptRoot())
            {
                folders.Push(currentFolder.AsProcessed());

                var currentFolderContent = folderContentsSource
                    .GetFolderContentsForIndexing(currentFolder);

                var tmpFolder = CrawlerFolder.Temporary(folderIdentity, currentFolder);

                // Finding the next folder relies on CrawlerFolder equality with a temporary built
                // from the path identity. With children [a, b, c, d] and c on the path, the index
                // is 2: a and b are pushed (b on top), and c becomes the current folder.
                var nextFolderIndexInChildrenList = currentFolderContent
                    .Folders.LastIndexOf(tmpFolder);

                // When the path folder is not among the children, the index is -1 and every child
                // is pushed, which the check below turns into an early return.
                var pushEndIndex = nextFolderIndexInChildrenList >= 0
                    ? nextFolderIndexInChildrenList
                    : currentFolderContent.Folders.Count;

                for (var i = 0; i < pushEndIndex; i++)
                {
                    folders.Push(currentFolderContent.Folders[i]);
                }

                // If there are no next folders, path is mangled => return partial progress.
                //
                // In situations where a bug in a remote systemor connector
                // causes bad paths to be present in crawler position, this prevents
                // an infinite loop of ever repeating the previous as
                // every APi shutdown / status save cycle produces an identical position.
                //
                // Supposed it's also possible that an indexing field could change enough to
                // cause the path node to be considered no longer existing at the path, so
                // it's never wrong to partially crawl, but could lead to delayed indexing.
                if (pushEndIndex == currentFolderContent.Folders.Count)
                {
                    return new ProcessingQueue(
                        folderStructureVersion: CrawlerPosition.CurrentStructureVersion,
                        folders: folders,
                        objects: objects);
                }

                currentFolder = currentFolderContent
                    .Folders[nextFolderIndexInChildrenList];
            }

            // All ancestors are already on the stack as processed; the type of the last segment
            // decides what happens to the folder the walk ended on.
            var lastSegmentType = path.GetLastSegment(out _);
            if (lastSegmentType == Path.LastSegment.Type.Object)
            {
                folders.Push(currentFolder.AsProcessed());

                var currentFolderContent = folderContentsSource
                    .GetFolderContentsForIndexing(currentFolder);

                var nextObjectIndex = currentFolderContent.Objects.FindIndex(
                    child => child.Identity.Equals(path.Object));

                // Objects are queued from the saved object onward, that object included, or from
                // the first object if it is missing. With [o1, o2, o3] and o2 saved, o2 and o3 are
                // queued. Every subfolder is then pushed on top of the processed folder.
                for (var i = nextObjectIndex >= 0 ? nextObjectIndex : 0;
                     i != currentFolderContent.Objects.Count;
                     i++)
                {
                    objects.Enqueue(currentFolderContent.Objects[i]);
                }


                foreach (var subfolder in currentFolderContent.Folders)
                {
                    folders.Push(subfolder);
                }
            }
            else if (lastSegmentType == Path.LastSegment.Type.Folder)
            {
                // A path that ends at a folder pushes that folder unprocessed, so it is crawled
                // from the start; any other last-segment type adds nothing more.
                folders.Push(currentFolder);
            }

            return new ProcessingQueue(
                folderStructureVersion: CrawlerPosition.CurrentStructureVersion,
                folders: folders,
                objects: objects);
        }


        private static ProcessingQueue ParseFullDataForCrawler(
            FolderIdentity[] foldersFromPosition,
            ObjectVersionIdentity[] objectsFromPosition)
        {
            // Stack(IEnumerable) pushes the items in order, so the last array element ends up on
            // top. For [C, B, A] this puts A back on top, undoing the Reverse done in the
            // constructor.
            var folders = new Stack<CrawlerFolder>(
                foldersFromPosition.Select(f => CrawlerFolder.Legacy(f)).ToList());

            Queue<CrawlerObject> objects;
            // A null object array yields an empty queue.
            if (objectsFromPosition != null)
            {
                objects = new Queue<CrawlerObject>(objectsFromPosition.Length);

                foreach (var objectIdentity in objectsFromPosition)
                {
                    objects.Enqueue(CrawlerObject.Legacy(objectIdentity));
                }
            }
            else
            {
                objects = new Queue<CrawlerObject>();
            }

            return new ProcessingQueue(
                folderStructureVersion: 0,
                folders: folders,
                objects: objects);
        }
    }
}
