/*
 * Describes one entry of the restore-with-specific-user list: a property definition paired with a
 * user, plus a hidden per-element GUID. Each member maps through a [*] path to one field of an
 * entry in the MFServer ArchiveRestorePropertiesWithSpecificUserID array.
 */
namespace ElraNor.Schema.VaultSettings.Replication.Importing.RestorePropertiesWithSpecificUser
{
    /// <summary>
    /// NameMember points the editor at the propDef member for this element. ArrayElementGuid is
    /// filled with a fresh GUID string each time an instance is constructed, is marked required and
    /// hidden, and is flagged to be cleared when an element is copied.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [CyviRel.VAF.Configuration.JsonConfEditorAttribute(@NameMember = "propDef")]
    public class RestorePropertiesWithSpecificUserNode
    {

        /// <summary>
        /// The property definition is qualified by the built-in Users value list and maps to the
        /// PropDefID field of the array entry.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "propDef", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_RestorePropertiesWithSpecificUser_PropDef")]
        [CyviRel.VAF.Configuration.MFPropertyDefAttribute(ValueList = CyviRelAPI.MFBuiltInValueList.MFBuiltInValueListUsers)]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveRestorePropertiesWithSpecificUserID[*].PropDefID")]
        public CyviRel.VAF.Configuration.MFIdentifier PropDef { get; set; }

        /// <summary>
        /// The user is a value-list item from the built-in Users list and maps to the UserID field
        /// of the same array entry.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "user", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_RestorePropertiesWithSpecificUser_User")]
        [CyviRel.VAF.Configuration.MFValueListItemAttribute(ValueList = CyviRelAPI.MFBuiltInValueList.MFBuiltInValueListUsers)]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveRestorePropertiesWithSpecificUserID[*].UserID")]
        public CyviRel.VAF.Configuration.MFIdentifier User { get; set; }

        /// <summary>
        /// This property is a GUID and will be specified automatically when creating new elements.
        ///             </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(@TypeEditor = "guid", @Hidden = true, @IsRequired = true, @ClearOnCopy = true)]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveRestorePropertiesWithSpecificUserID[*].ArrayElementGuid")]
        public string ArrayElementGuid { get; set; } = System.Guid.NewGuid().ToString();

    }

}
