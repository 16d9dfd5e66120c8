/*
 * Holds three optional integer limits for real object type hierarchies. Each limit has a
 * JSONPath-style mapping to a key under $.Common.RealOTHierarchies in the ClientJson document. The
 * properties are nullable, so an unset limit stays null. Because EmitDefaultValue is false, that
 * null is left out of the serialized data contract rather than written as zero.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.RealObjectTypeHierarchies.AdvancedSettings
{
    /// <summary>
    /// The editor defaults are 10000 for cacheSize, 1000 for maxItemsPerLevel and 50 for
    /// maxSearchResults, and each has a minimum of 0. The C# property is spelled Cachesize, while
    /// its data member name is cacheSize.
    /// </summary>
    [DataContract]
    public class AdvancedSettingsNode
    {
        ///<summary>
        /// Gets or sets the cacheSize for the AdvancedSettings item.
        ///</summary>
        [DataMember(Name = "cacheSize", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "RealObjectTypeHierarchies_AdvancedSettings_CacheSize", DefaultValue = 10000, Min = 0)]
        [JsonMapping("ClientJson", "$.Common.RealOTHierarchies.CacheSize")]
        public int? Cachesize { get; set; }

        ///<summary>
        /// Gets or sets the maxItemsPerLevel for the AdvancedSettings item.
        ///</summary>
        [DataMember(Name = "maxItemsPerLevel", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "RealObjectTypeHierarchies_AdvancedSettings_MaxItemsPerLevel", DefaultValue = 1000, Min = 0)]
        [JsonMapping("ClientJson", "$.Common.RealOTHierarchies.MaxItemsPerLevel")]
        public int? MaxItemsPerLevel { get; set; }

        ///<summary>
        /// Gets or sets the maxSearchResults for the AdvancedSettings item.
        ///</summary>
        [DataMember(Name = "maxSearchResults", EmitDefaultValue = false, Order = 99)]
        [JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "RealObjectTypeHierarchies_AdvancedSettings_MaxSearchResults", DefaultValue = 50, Min = 0)]
        [JsonMapping("ClientJson", "$.Common.RealOTHierarchies.MaxSearchResults")]
        public int? MaxSearchResults { get; set; }
    }
}
