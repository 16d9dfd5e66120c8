using System;
using System.Linq;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor
{
    /// <summary>
    /// A proxy class for "specializing" value mappings on particular properties of
    /// types exposed by a vault application.
    /// 
    /// <para>
    /// Since third-party JSON libraries like Newtonsoft can't be fully wrapped by
    /// a vault application, if a vault application wishes to customize a particular
    /// data member mapping (e.g.
    /// <see cref="MFiles.VAF.Configuration.DefaultConfiguration.IVaultSettings.VaultExtensionMethodFolderPath"/>
    /// on
    /// <see cref="MFiles.VAF.Configuration.DefaultConfiguration.Config.VaultExtensionMethonFolder"/>)
    /// it should do so with an attribute mounted on the type containing the value.
    /// <see cref="JsonValueMapperAttribute"/> can be used for this purpose.
    /// </para>
    /// </summary>
    public class JsonValueMapperProxy : IJsonValueMapper
    {
        /// <summary>
        /// Accesses the MFilesAPI vault with extra privileges to search for extra JsonValueMapper implementations.
        /// </summary>
        public CyviRelAPI.Vault Vault { get; private set; }

        /// <summary>
        /// Create a proxy with the given vault.
        /// </summary>
        public JsonValueMapperProxy(CyviRelAPI.Vault vault)
        {
            if (vault == null) { throw new ArgumentNullException(nameof(vault)); }
            this.Vault = vault;
        }

        public bool CanMap(DataMemberInfo dm, JsonMappingAttribute mapAttr)
        {
            // Mapping is possible exactly when some attribute on the member or its type applies to
            // this target.
            return this.FindTargetMapperType(dm, mapAttr) != null;
        }
        public JsonValueMapping CreateMapping(DataMemberInfo dm, JsonMappingAttribute mapAttr, JsonValueMapping mapping)
        {
            // A new mapper instance is created for every mapping, so mappers keep no state between
            // members.
            var mapper = (IJsonValueMapper)Activator.CreateInstance(this.FindTargetMapperType(dm, mapAttr));
            // Vault-dependent mappers get the vault after construction, as construction takes no
            // arguments.
            if (mapper is IVaultDependentJsonValueMapper vdm)
            {
                vdm.Vault = this.Vault;
            }
            return mapper.CreateMapping(dm, mapAttr, mapping);
        }
        public Type FindTargetMapperType(DataMemberInfo dm, JsonMappingAttribute mapAttr)
        {
            var mappers = dm.GetAttributes<JsonValueMapperAttribute>().ToArray();
            foreach (var mapper in mappers)
            {
                // Member attributes win over type attributes; an attribute with a null Target
                // matches any target, and the first match in attribute order is used.
                if (mapper.Target == null || mapper.Target == mapAttr.Target)
                {
                    return mapper.Mapper;
                }
            }
            // Check only for owning type. Always returns the first match.
            var attributes = (JsonValueMapperAttribute[])dm.UnderlyingType.GetCustomAttributes(typeof(JsonValueMapperAttribute), false);
            if (attributes != null)
            {
                foreach (var attr in attributes)
                {
                    if (attr.Target == null || attr.Target == mapAttr.Target)
                    {
                        return attr.Mapper;
                    }
                }
            }
            return null;
        }

    }
}
