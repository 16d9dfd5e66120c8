using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.ExternalSources.MailSources.MailSourceSpecificSettings
{
    /// <summary>
    /// One entry in the server's MailSources array. The editor labels each entry by its name
    /// member, so an entry without a name shows with no useful label.
    /// </summary>
    [DataContract()]
    [JsonConfEditor(
            NameMember = "name"
        )]
    public class MailSourceSpecificSettingsNode
    {
        /// <summary>
        /// Order 1 keeps the name first in the serialized entry. With EmitDefaultValue false, a
        /// null name is left out of the output.
        /// </summary>
        [DataMember(Name = "name", Order = 1, EmitDefaultValue = false)]
        // This is just the server key that the node is mapped to on the settings JSON
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_MailSources_MailSourceSpecificSettings_Name")]
        [JsonMapping("ServerJson", "$.MFServer.Options.MailSources[*].Name", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        public String Name { get; set; }

	   /// <summary>
	   /// Nullable, so an untouched entry writes no key at all and the editor's default of false
	   /// applies only as a display value.
	   /// </summary>
	   [DataMember(Name = "storeEmailInRawEmlFormat", Order = 99, EmitDefaultValue = false)]
        // This is just the server key that the node is mapped to on the settings JSON
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "ExternalSources_MailSources_MailSourceSpecificSettings_StoreEmailInRawEmlFormat", DefaultValue = false)]
        [JsonMapping("ServerJson", "$.MFServer.Options.MailSources[*].StoreEmailInRawEmlFormat", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        public bool? StoreEmailInRawEmlFormat { get; set; }

	   /// <summary>
	   /// Hidden, required key for this array entry. Each new node gets a fresh GUID, and
	   /// ClearOnCopy drops it when an entry is copied so two entries never share one. The mapper
	   /// converts it on the way to and from the server JSON.
	   /// </summary>
	   [DataMember(Name = "arrayElementGuid", Order = 99, EmitDefaultValue = false)]
        // This is just the server key that the node is mapped to on the settings JSON
        [JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
        [JsonMapping("ServerJson", "$.MFServer.Options.MailSources[*].ArrayElementGuid", JsonListMappingMode.IGNORE_ARRAY_ITEM_SEQUENCE)]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
        public String ArrayElementGuid { get; set; } = System.Guid.NewGuid().ToString();
    }

}
