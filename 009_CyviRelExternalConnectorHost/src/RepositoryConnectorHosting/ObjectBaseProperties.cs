namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    using CyviRel.Common.Types;

    /// <summary>
    /// Helper class for generic object base properties.
    /// </summary>
    public static class ObjectBaseProperties
    {
        /// <summary>
        /// Gets the repository information propertyvalue.
        /// </summary>
        /// <param name="systemName">The repository system name.</param>
        /// <param name="systemDisplayName">The repository system display name.</param>
        /// <param name="rootIconId">The root folder icon id.</param>
        /// <returns>The propertyvalue.</returns>
        internal static PropertyValue GetRepositoryInformation(string systemName, string systemDisplayName, string rootIconId)
        {
            // The lookup identifies the source repository by connection id only; the item id is
            // left empty and the name and icon come from the display values.
            var repositoryItem = new Lookup();
            repositoryItem.ObjID.Type = 18;
            ((ExternalRepositoryID)repositoryItem.ObjID).RepositoryConnectionId = systemName;
            ((ExternalRepositoryID)repositoryItem.ObjID).RepositoryItemId = string.Empty; // CyviRelServer only checks repoitemId if type is repoitem.
            repositoryItem.Name = systemDisplayName;
            repositoryItem.IconID = rootIconId;

            // Property 102 carries the repository as a lookup value, so callers can attach it to
            // any object to mark where it came from.
            var repoInforPv = new PropertyValue
            {
                PropertyDef = 102, // MFBuiltInPropertyDefDataSource
                Value = new TypedValue(DataType.Lookup, repositoryItem)
            };
            return repoInforPv;
        }
    }
}
