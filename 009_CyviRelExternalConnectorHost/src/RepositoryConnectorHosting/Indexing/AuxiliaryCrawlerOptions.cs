using CyviRel.Extensibility.ExternalRepositories;
using System.Linq;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
    /// <summary>
    /// Class for storing crawler options without breaking the contract.
    /// </summary>
    internal class AuxiliaryCrawlerOptions : FolderCrawlerOptions
    {
        /// <summary>
        /// Overridden in ctor, required as this base class has no one-argument ctor.
        /// </summary>
        public override int RefreshPeriodInHours { get; }

        /// <summary>
        /// Overridden in ctor, required as this base class has no one-argument ctor.
        /// </summary>
        public override int NewObjectCheckPeriodInHours { get; }

        /// <summary>
        /// Overridden in ctor, required as this base class has no one-argument ctor.
        /// </summary>
        public override bool IndexObjectDataAssociatedWithFolders { get; }

        /// <summary>
        /// Creates auxiliary crawler options from parameters.
        /// </summary>
        public AuxiliaryCrawlerOptions(
            int refreshPeriodInHours,
            int newObjectCheckPeriodInHours,
            bool indexObjectDataAssociatedWithFolders)
        {
            // Stores the values through the getter-only overrides, so the options cannot change
            // after construction.
            RefreshPeriodInHours = refreshPeriodInHours;
            NewObjectCheckPeriodInHours = newObjectCheckPeriodInHours;
            IndexObjectDataAssociatedWithFolders = indexObjectDataAssociatedWithFolders;
        }
    }
}
