/*
 * Holds the advanced search settings that go to the client side: an enabled flag, lists of
 * property definitions and value lists, and a status type setting. Each maps to a path under
 * $.MFClient.Search in ClientJson.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.AdvancedSearchProperties
{
    /// <summary>
    /// Unlike the list members of the replication nodes, the two lists here have public setters and
    /// no initializer. They start null and are left out of the output until assigned, so code
    /// reading them must handle null.
    /// </summary>
    [DataContract]
    public class AdvancedSearchPropertiesNode
    {
        #region AdvancedSearchPropertiesEnabled (advancedSearchPropertiesEnabled)
        /// <summary>
        /// A plain bool with EmitDefaultValue = false. False, which is also the editor default, is
        /// never written, so only an enabled setting appears in the output. Its resource prefix
        /// ends in _Enabled rather than the full property name used by the other members.
        /// </summary>
        [DataMember(Name = "advancedSearchPropertiesEnabled", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_AdvancedSearchProperties_Enabled", DefaultValue = false)]
        [JsonMapping("ClientJson", "$.MFClient.Search.AdvancedSearchPropertiesEnabled", default(JsonListMappingMode))]
        public bool AdvancedSearchPropertiesEnabled { get; set; }
        #endregion AdvancedSearchPropertiesEnabled (advancedSearchPropertiesEnabled)

        #region AdvancedSearchPropDefs (advancedSearchPropDefs)
        /// <summary>
        /// This setting lists property definitions that will be part of the advanced search properties
        /// </summary>
        [DataMember(Name = "advancedSearchPropDefs", EmitDefaultValue = false, Order = 99), MFPropertyDef(AllowEmpty = true), JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_AdvancedSearchProperties_AdvancedSearchPropDefs")]
        [JsonMapping("ClientJson", "$.MFClient.Search.AdvancedSearchPropDefs", default(JsonListMappingMode))]
        public List<MFIdentifier> AdvancedSearchPropDefs { get; set; }
        #endregion AdvancedSearchPropDefs (advancedSearchPropDefs)

        #region AdvancedSearchValueLists (advancedSearchValueLists)
        /// <summary>
        /// This setting lists the value lists that will be enabled for advanced search
        /// </summary>
        [DataMember(Name = "advancedSearchValueLists", EmitDefaultValue = false, Order = 99), MFValueList(AllowEmpty = true), JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_AdvancedSearchProperties_AdvancedSearchValueLists")]
        [JsonMapping("ClientJson", "$.MFClient.Search.AdvancedSearchValueLists", default(JsonListMappingMode))]
        public List<MFIdentifier> AdvancedSearchValueLists { get; set; }
        #endregion AdvancedSearchValueLists (advancedSearchValueLists)

        #region AdvancedSearchStatusTypes (advancedSearchStatusTypes)
        /// <summary>
        /// Maps the AdvancedSearchPropertiesStatusType value to
        /// $.MFClient.Search.AdvancedSearchStatusTypes. Unlike the two lists it has no MF attribute
        /// or ChildName, and it is omitted from output while it holds its default value.
        /// </summary>
        [DataMember(Name = "advancedSearchStatusTypes", EmitDefaultValue = false, Order = 99), JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_AdvancedSearchProperties_AdvancedSearchStatusTypes")]
        [JsonMapping("ClientJson", "$.MFClient.Search.AdvancedSearchStatusTypes", default(JsonListMappingMode))]
        public AdvancedSearchPropertiesStatusType AdvancedSearchStatusTypes { get; set; }
        #endregion AdvancedSearchStatusTypes (advancedSearchStatusTypes)
    }
}
