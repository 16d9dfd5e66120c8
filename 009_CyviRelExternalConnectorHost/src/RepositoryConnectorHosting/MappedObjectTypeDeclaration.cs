using System.Collections.Generic;
using CyviRel.Extensibility.ExternalRepositories;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    /// <summary>
    /// A declaration of properties in a repository connector.
    /// </summary>
    public class MappedObjectTypeDeclaration
    {
        /// <summary>
        /// Host id of the mapped object type.
        /// </summary>
        public int ObjectTypeId { get; private set; }

        /// <summary>
        /// The external type (as declared by the connector).
        /// </summary>
        public string ExternalType { get; private set; }


        /// <summary>
        /// External type name to M-Files property definition id mappings.
        /// </summary>
        public Dictionary<string, int> ExtPropertyNameToPropertyDefId { get; } = new Dictionary<string, int>();

        /// <summary>
        /// M-Files property defintion to external property name mappings.
        /// </summary>
        public Dictionary<int, string> PropertyDefIdToExtPropertyName { get; } = new Dictionary<int, string>();

        /// <summary>
        /// Filtering options.
        /// </summary>
        public ObjectTypeFilteringOptions Filter { get; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MappedObjectTypeDeclaration(
            int objectTypeId,
            ObjectTypeDeclaration objectTypeDeclaration)
        {
            ObjectTypeId = objectTypeId;
            ExternalType = objectTypeDeclaration.ExternalType;
            Filter = new ObjectTypeFilteringOptions(objectTypeDeclaration.FilteringOptions, objectTypeDeclaration.Whitelist);
            BuildMappings(objectTypeDeclaration);
        }

        /// <summary>
        /// Syncs procedures and prepares required mapping dictionaries.
        /// </summary>
        protected void BuildMappings(ObjectTypeDeclaration objectTypeDeclaration)
        {
            // An empty external type cannot be a key in the repository's type map, so the
            // declaration is rejected before any mapping is built.
            if (string.IsNullOrEmpty(objectTypeDeclaration.ExternalType))
                throw new System.ApplicationException("External type must be specified.");

            // Initialize mappings
            ExtPropertyNameToPropertyDefId.Clear();
            // Both dictionaries are cleared together so that they always stay exact inverses of
            // each other.
            PropertyDefIdToExtPropertyName.Clear();
            // A null property list yields a type with no property mappings rather than an error.
            if (null != objectTypeDeclaration.Properties)
                foreach (var dc in objectTypeDeclaration.Properties)
                    if (false == string.IsNullOrEmpty(dc.ExternalProperty) && dc.PropertyDefId != null)
                    {
                        // Entries with no external name or no property definition id are skipped
                        // above; only complete pairs reach these duplicate checks.
                        if (ExtPropertyNameToPropertyDefId.ContainsKey(dc.ExternalProperty) == true)
                            throw new System.ApplicationException($"The external property \"{dc.ExternalProperty}\" has been mapped to an M-Files property more than once. Remove the duplicate mappings to resolve the issue.");
                        // Both directions are checked before either Add, so a duplicate throws
                        // with neither dictionary half-updated by that entry. For example,
                        // "Title"->0 followed by "Name"->0 fails here.
                        if (PropertyDefIdToExtPropertyName.ContainsKey(dc.PropertyDefId.Value) == true)
                            throw new System.ApplicationException($"The M-Files property (ID: {dc.PropertyDefId.Value}) has been mapped " +
                                $"to an external property more than once. Remove the duplicate mappings to resolve the issue.");
                        // Add throws on a duplicate key anyway, but the checks above give the
                        // clearer message first.
                        ExtPropertyNameToPropertyDefId.Add(dc.ExternalProperty, dc.PropertyDefId.Value);
                        PropertyDefIdToExtPropertyName.Add(dc.PropertyDefId.Value, dc.ExternalProperty);
                    }

        }

    }
}
