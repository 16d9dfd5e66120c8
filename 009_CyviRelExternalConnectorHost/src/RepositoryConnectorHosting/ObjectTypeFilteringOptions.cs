namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    using System.Collections.Generic;
    using System.Linq;
    using CyviRel.Extensibility.ExternalRepositories;

    /// <summary>
    /// Abstraction between the specified options in connector and how they are used internally.
    /// Aggregates all file globs into a single structure.
    /// </summary>
    public class ObjectTypeFilteringOptions
    {
        private HashSet<string> excludedExtensions = new HashSet<string>();

        public HashSet<string> Whitelist { get; }

        /// <summary>
        /// Whether the filter has options.
        /// </summary>
        public bool Enabled => excludedExtensions.Count > 0 || (this.Whitelist != null && this.Whitelist.Count > 0);

        public ObjectTypeFilteringOptions(
            IEnumerable<ObjectFilteringOption> filters,
            IEnumerable<ObjectFilteringOption> whitelist
        )
        {
            if(whitelist != null)
            {
                // A null allow list leaves Whitelist null, which ShouldExcludeByExtension treats
                // like an empty one.
                this.Whitelist = new HashSet<string>();
                foreach (var extension in whitelist)
                {
                    // Enable to filter by multiple semicolon separated extensions too.
                    this.Whitelist.UnionWith(extension.Extension.ToLowerInvariant().Split(';'));
                }
            }

            // Entries are lowercased and split on ';', so "PDF;docx" adds "pdf" and "docx". A
            // trailing ';' adds an empty string, which then matches extensionless files.
            foreach (var filter in filters)
            {
                // Enable to filter by multiple semicolon separated extensions too.
                this.excludedExtensions.UnionWith(filter.Extension.ToLowerInvariant().Split(';'));
            }
        }

        /// <summary>
        /// Check if the extension is excluded by the filter and therefore the object should be excluded.
        /// </summary>
        /// <param name="extension">Extension to check.</param>
        /// <returns>Whether the extension should be excluded.</returns>
        public bool ShouldExcludeByExtension(string extension)
        {
            // With a non-empty allow list, any extension not on it is excluded before the
            // exclusion list is consulted.
            if(this.Whitelist != null && this.Whitelist.Any())
            {
                if(!this.Whitelist.Contains(extension?.ToLowerInvariant()))
                    return true;
            }

            // Without an allow list, a null extension is not on the exclusion list.
            return this.excludedExtensions.Contains(extension?.ToLowerInvariant());
        }
    }
}
