using System.Collections.Generic;
using System.Linq;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using System.Collections.ObjectModel;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    /// <summary>
    /// A declaration of properties in a repository connector.
    /// </summary>
    public class MappedRepositoryConnectorDeclaration
    {
        /// <summary>
        /// Recognized external type name to procedure (ObjectType) mappings.
        /// </summary>
        public Dictionary<string, MappedObjectTypeDeclaration> ObjectTypeNameMap { get; } = new Dictionary<string, MappedObjectTypeDeclaration>();

        /// <summary>
        /// The property names for the repository.
        /// </summary>
        public ReadOnlyCollection<string> Properties { get; private set; }

        /// <summary>
        /// The type names for the repository.
        /// </summary>
        public ReadOnlyCollection<string> Types { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MappedRepositoryConnectorDeclaration(RemoteRef<RepositoryConnectorDeclaration> declarationHandle)
        {
            // The declaration is read through the remote reference's Target; the mapping itself is
            // held locally.
            BuildMappings(declarationHandle.Target);
        }

        public MappedRepositoryConnectorDeclaration(CyviRel.Extensibility.ExternalRepositories.RepositoryConnectorDeclaration declarationHandle)
        {
            BuildMappings(declarationHandle);
        }

        /// <summary>
        /// Checks whether the given external object type is known to the mapping declaration.
        /// </summary>
        /// <param name="externalTypeName">Type to look for.</param>
        public bool IsExternalTypeMapped(string externalTypeName)
        {
            // Because of the wildcard fallback, this returns true for any non-empty name once a
            // "*" type is declared.
            return TryResolveObjectType(externalTypeName, out _);
        }

        /// <summary>
        /// Tries to resolve a type.
        /// Wildcard type "*" is supported.
        /// </summary>
        /// <param name="objectType">Object type name.</param>
        /// <param name="resolvedObjectType">The resolved type object.</param>
        /// <returns>Whether or not the object type could be resolved.</returns>
        public bool TryResolveObjectType(string objectType, out MappedObjectTypeDeclaration resolvedObjectType)
        {
            // An empty name throws instead of returning false, so callers cannot use false to
            // detect an empty type from the connector.
            if (string.IsNullOrEmpty(objectType))
                throw new System.ArgumentException("Connector returned empty object type.");
            
            // An exact match always wins over the wildcard; "*" is tried only when the name itself
            // is not mapped.
            if (false == ObjectTypeNameMap.TryGetValue(objectType, out var objectTypeDeclaration))
                ObjectTypeNameMap.TryGetValue("*", out objectTypeDeclaration); // try wildcard type

            if (null != objectTypeDeclaration)
            {
                resolvedObjectType = objectTypeDeclaration;
                return true;
            }

            resolvedObjectType = null;
            return false;
        }

        /// <summary>
        /// Syncs procedures and prepares required mapping dictionaries.
        /// </summary>
        protected void BuildMappings(RepositoryConnectorDeclaration declarationHandle)
        {
            // A declaration with no object types is treated as invalid rather than as an empty
            // mapping.
            if (declarationHandle.ObjectTypes == null)
                throw new System.NullReferenceException();

            // Initialize mappings
            ObjectTypeNameMap.Clear();
            var properties = new HashSet<string>();
            var types = new HashSet<string>();
            // Types without a host object type id or an external type name are silently left out
            // of the map and of Types and Properties.
            foreach (var dc in declarationHandle.ObjectTypes)
                if (dc.ObjectTypeId.HasValue && false == string.IsNullOrEmpty(dc.ExternalType))
                {
                    // Checked before constructing the type declaration so the error names the
                    // duplicate type instead of failing inside Add.
                    if (ObjectTypeNameMap.ContainsKey(dc.ExternalType) == true)
                        throw new System.ApplicationException($"The external type \"{dc.ExternalType}\" has been mapped to an M-Files object type more than once. Remove the duplicate mappings to resolve the issue.");
                    var mappedObjectType = new MappedObjectTypeDeclaration(dc.ObjectTypeId.Value, dc);
                    ObjectTypeNameMap.Add(dc.ExternalType, mappedObjectType);
                    types.Add(dc.ExternalType);
                    // Properties is the union across all types, so a name mapped on two types
                    // appears once.
                    properties.UnionWith(mappedObjectType.ExtPropertyNameToPropertyDefId.Keys);
                }
            // Both lists are built from sets, so their order follows no declared order.
            Types = new ReadOnlyCollection<string>(types.ToList());
            Properties = new ReadOnlyCollection<string>(properties.ToList());
        }

    }
}
