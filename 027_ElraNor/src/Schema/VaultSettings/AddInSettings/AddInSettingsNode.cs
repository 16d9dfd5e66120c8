/*
 * Describes one element of the add-in settings list as a data contract. Each property carries its
 * serialized name and order, editor metadata with a localization resource prefix, and a mapping to
 * a path under the ServerJson or RegistryJson target. The [*] in every path selects an array
 * element, so one instance stands for one AddInSettings element. A new instance starts with a
 * fresh GUID string that identifies it among its siblings.
 */
using System;
using System.Runtime.Serialization;
using VAF = CyviRel.VAF;

namespace ElraNor.Schema.VaultSettings.AddInSettings
{
    /// <summary>
    /// NameMember is the same string as AddInType's DataMember name, so keep the two equal if
    /// either is renamed.
    /// </summary>
    [DataContract]
    [CyviRel.VAF.Configuration.JsonConfEditor(NameMember = "addInType")]
    public class AddInSettingsNode
    {
        /// <summary>
        /// Order = 1 puts this member before all the Order = 99 members when serialized. With
        /// EmitDefaultValue false, the enum's zero value is left out of the output, even though the
        /// editor marks the field required.
        /// </summary>
        [DataMember(Name = "addInType", EmitDefaultValue = false, Order = 1)]
        [VAF.Configuration.JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "AddInSettings_AddInType",
            IsRequired = true)]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.AddInSettings[*].AddInType", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public AddInType AddInType { get; set; }

        /// <summary>
        /// Only null is a string's default, so null is omitted on output while an empty string is
        /// still written.
        /// </summary>
        [DataMember(Name = "crossOriginAccess", EmitDefaultValue = false, Order = 99)]
        [VAF.Configuration.JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "AddInSettings_CrossOriginAccess",
            DefaultValue = "")]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.AddInSettings[*].CrossOriginAccess", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public string CrossOriginAccess { get; set; }

        [DataMember(Name = "allowedCrossFrameSites", EmitDefaultValue = false, Order = 99)]
        [VAF.Configuration.JsonConfEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            ResourceIdPrefix = "AddInSettings_AllowedCrossFrameSites",
            DefaultValue = "")]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.AddInSettings[*].AllowedCrossFrameSites", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public string AllowedCrossFrameSites { get; set; }

        /// <summary>
        /// This is the only member here with EmitDefaultValue true, so a null timeout is written
        /// out explicitly instead of being dropped. The integer editor declares a range of 0 to
        /// 604800 and proposes the upper bound as its default.
        /// </summary>
        [DataMember(Name = "clientSessionTimeout", EmitDefaultValue = true, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfIntegerEditor(
            Label = "$$$__Label",
            HelpText = "$$$__HelpText",
            Max = 604800,
            Min = 0,
            ResourceIdPrefix = "AddInSettings_ClientSessionTimeout",
            DefaultValue = 604800)]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.AddInSettings[*].ClientSessionTimeout", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public int? ClientSessionTimeout { get; set; }
        #region obey-ness

        /// <summary>
        /// This member and the two after it map to RegistryJson instead of ServerJson, are hidden
        /// in the editor, and may be changed only by a system administrator.
        /// </summary>
        [DataMember(Name = "ExternalObjectQuickRefreshEnabled", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemAdministrator)]
        [CyviRel.VAF.Configuration.JsonConfEditor(Hidden = true, DefaultValue = false)]
        [VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", "$.vNextAddIns.AddInSettings[*].ExternalObjectQuickRefreshEnabled", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public bool? ExternalObjectQuickRefreshEnabled { get; set; }

        /// <summary>
        /// The property name ends in Ms but the serialized name ends in MS. The DataMember name,
        /// not the property name, is the key written out, so renaming the C# property alone does
        /// not change stored data.
        /// </summary>
        [DataMember(Name = "ExternalObjectQuickRefreshIntervelDurationInMS", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemAdministrator)]
        [CyviRel.VAF.Configuration.JsonConfEditor(Hidden = true, DefaultValue = 2000)]
        [VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", "$.vNextAddIns.AddInSettings[*].ExternalObjectQuickRefreshIntervelDurationInMS", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public int? ExternalObjectQuickRefreshIntervelDurationInMs { get; set; }

        [DataMember(Name = "ExternalObjectQuickRefreshIntervelIterationCount", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.Security(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemAdministrator)]
        [CyviRel.VAF.Configuration.JsonConfEditor(Hidden = true, DefaultValue = 5)]
        [VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", "$.vNextAddIns.AddInSettings[*].ExternalObjectQuickRefreshIntervelIterationCount", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        public int? ExternalObjectQuickRefreshIntervelIterationCount { get; set; }
        #endregion
        /// <summary>
        /// Each new instance gets Guid.NewGuid() in its default hyphenated string form, and the
        /// mapper attribute ties the value to the ServerJson target.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [CyviRel.VAF.Configuration.JsonConfEditor(Hidden = true, IsRequired = true, TypeEditor = "guid", ClearOnCopy = true)]
        [VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.AddInSettings[*].ArrayElementGuid", VAF.Configuration.JsonMapping.JsonListMappingMode.Single)]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
        public string ArrayElementGuid { get; set; } = Guid.NewGuid().ToString();
    }
}
