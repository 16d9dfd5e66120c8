/*
 * Holds the importing options of the replication settings as a serializable tree of nullable
 * values. Each property is one setting with a data-contract name, editor metadata (label
 * resources, defaults, visibility, admin-only changes) and, for every scalar option, a JsonMapping
 * path to a key under MFServer in the ServerJson target. Two nested parts hang below it.
 * StructureMapping groups the structure-matching switches. RestorePropertiesWithSpecificUser is a
 * list of property-to-user pairs whose members carry their own array paths. No values are computed
 * here; serializers and the configuration editor read and write this state through the attributes.
 */
namespace ElraNor.Schema.VaultSettings.Replication.Importing
{
    /// <summary>
    /// DataContract serialization is opt-in, so a property added to this class is stored only if it
    /// also gets a DataMember attribute.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class ImportingNode
    {

        /// <summary>
        /// With EmitDefaultValue false, a null bool? is left out of the output while false is
        /// written, so "not set" and "off" stay distinct. Every member shares Order 99, so the
        /// serializer falls back to alphabetical order by name. The ShowWhen expression matches the
        /// sibling whose key is this property's own name and whose value is truthy, an empty
        /// string, false, 0 or of zero length.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "archiveIgnoreConflictsUponRestore", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_ArchiveIgnoreConflictsUponRestore", @DefaultValue = false, @ShowWhen = ".parent._children{.key == 'archiveIgnoreConflictsUponRestore' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveIgnoreConflictsUponRestore")]
        public bool? ArchiveIgnoreConflictsUponRestore { get; set; }

        /// <summary>
        /// First of five properties in this class whose ChangeBy is limited to the SystemAdmin
        /// level; the others are the scripts, keep-summary, batch-size and lock-conflict options.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "archiveIgnoreConnectionStringFromPackageUponRestore", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_ArchiveIgnoreConnectionStringFromPackageUponRestore", @DefaultValue = false, @ShowWhen = ".parent._children{.key == 'archiveIgnoreConnectionStringFromPackageUponRestore' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveIgnoreConnectionStringFromPackageUponRestore")]
        [CyviRel.VAF.Configuration.SecurityAttribute(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemAdmin)]
        public bool? ArchiveIgnoreConnectionStringFromPackageUponRestore { get; set; }

        /// <summary>
        /// This property has no DefaultValue or ShowWhen in its editor attribute, so the editor is
        /// given no default for it. The C# value starts as null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "archiveIgnoreScriptsFromPackageUponRestore", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_ArchiveIgnoreScriptsFromPackageUponRestore")]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveIgnoreScriptsFromPackageUponRestore")]
        [CyviRel.VAF.Configuration.SecurityAttribute(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemAdmin)]
        public bool? ArchiveIgnoreScriptsFromPackageUponRestore { get; set; }

        /// <summary>
        /// The DefaultValue false exists only as editor metadata; the property has no initializer
        /// and starts as null. Code that needs a plain bool must supply its own fallback, for
        /// example GetValueOrDefault().
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "archiveImportWithConfigurationModeForStructure", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_ArchiveImportWithConfigurationModeForStructure", @DefaultValue = false, @ShowWhen = ".parent._children{.key == 'archiveImportWithConfigurationModeForStructure' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveImportWithConfigurationModeForStructure")]
        public bool? ArchiveImportWithConfigurationModeForStructure { get; set; }

        /// <summary>
        /// This property is stored under its own key, separate from
        /// ArchiveSkipSummaryReportUponRestore. Nothing in this class ties the two values together.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "archiveKeepSummaryReportUponRestore", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_ArchiveKeepSummaryReportUponRestore", @DefaultValue = false)]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveKeepSummaryReportUponRestore")]
        [CyviRel.VAF.Configuration.SecurityAttribute(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemAdmin)]
        public bool? ArchiveKeepSummaryReportUponRestore { get; set; }

        /// <summary>
        /// The editor default here is true, but a null value is still omitted when serialized. Only
        /// an explicit true or false reaches the stored settings under archiveRestoreWriteEventLog.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "archiveRestoreWriteEventLog", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_ArchiveRestoreWriteEventLog", @DefaultValue = true)]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveRestoreWriteEventLog")]
        public bool? ArchiveRestoreWriteEventLog { get; set; }

        /// <summary>
        /// This is the only integer option and uses the integer editor with a default of 100. No
        /// range is declared in the shown attributes, so this class keeps 0 or negative values as
        /// given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "restoreFromArchiveBatchSize", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfIntegerEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_RestoreFromArchiveBatchSize", @DefaultValue = 100)]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.RestoreFromArchiveBatchSize")]
        [CyviRel.VAF.Configuration.SecurityAttribute(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemAdmin)]
        public int? RestoreFromArchiveBatchSize { get; set; }

        /// <summary>
        /// This property combines admin-only change rights with the same self-keyed ShowWhen test
        /// used by most boolean options here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "reportLockConflictsToEventLog", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_ReportLockConflictsToEventLog", @DefaultValue = false, @ShowWhen = ".parent._children{.key == 'reportLockConflictsToEventLog' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ReportLockConflictsToEventLog")]
        [CyviRel.VAF.Configuration.SecurityAttribute(ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemAdmin)]
        public bool? ReportLockConflictsToEventLog { get; set; }

        /// <summary>
        /// The editor default is false, and there is no ShowWhen or security restriction, so the
        /// property uses only the basic editor metadata.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "archiveAvoidReportingSkippedViewsUponRestore", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_ArchiveAvoidReportingSkippedViewsUponRestore", @DefaultValue = false)]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveAvoidReportingSkippedViewsUponRestore")]
        public bool? ArchiveAvoidReportingSkippedViewsUponRestore { get; set; }

        /// <summary>
        /// Mapped to $.MFServer.RequireChecksumsForFilesDuringImport. Like every scalar here, the
        /// path sits directly under MFServer, not under a nested importing object.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "requireChecksumsForFilesDuringImport", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_RequireChecksumsForFilesDuringImport", @DefaultValue = false, @ShowWhen = ".parent._children{.key == 'requireChecksumsForFilesDuringImport' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.RequireChecksumsForFilesDuringImport")]
        public bool? RequireChecksumsForFilesDuringImport { get; set; }

        /// <summary>
        /// The editor default is true. A stored true is written as archiveActuallyRestored: true,
        /// while null is written as nothing.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "archiveActuallyRestored", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_ArchiveActuallyRestored", @DefaultValue = true, @ShowWhen = ".parent._children{.key == 'archiveActuallyRestored' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveActuallyRestored")]
        public bool? ArchiveActuallyRestored { get; set; }

        /// <summary>
        /// This property uses the same pattern as ArchiveActuallyRestored: an editor default of
        /// true with the self-keyed ShowWhen condition.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "allowSkippingOfObjectsDuringImport", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_AllowSkippingOfObjectsDuringImport", @DefaultValue = true, @ShowWhen = ".parent._children{.key == 'allowSkippingOfObjectsDuringImport' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.AllowSkippingOfObjectsDuringImport")]
        public bool? AllowSkippingOfObjectsDuringImport { get; set; }

        /// <summary>
        /// Mapped to its own MFServer key. It is read independently of the keep-summary option
        /// above.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "archiveSkipSummaryReportUponRestore", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_ArchiveSkipSummaryReportUponRestore", @DefaultValue = false, @ShowWhen = ".parent._children{.key == 'archiveSkipSummaryReportUponRestore' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveSkipSummaryReportUponRestore")]
        public bool? ArchiveSkipSummaryReportUponRestore { get; set; }

        /// <summary>
        /// This nested group has no JsonMapping of its own. Its members in StructureMappingNode map
        /// straight to $.MFServer keys, so the nesting exists only in the data-contract form. When
        /// the group is null it is omitted entirely.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "structureMapping", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_StructureMapping", @ShowWhen = ".parent._children{.key == 'structureMapping' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        public global::ElraNor.Schema.VaultSettings.Replication.Importing.StructureMapping.StructureMappingNode StructureMapping { get; set; }

        /// <summary>
        /// The editor default is true. The companion version-identity option below defaults to
        /// false, so the two defaults differ.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "archiveAllowUpdatingStructureItemIdentitiesUponRestore", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_ArchiveAllowUpdatingStructureItemIdentitiesUponRestore", @DefaultValue = true, @ShowWhen = ".parent._children{.key == 'archiveAllowUpdatingStructureItemIdentitiesUponRestore' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveAllowUpdatingStructureItemIdentitiesUponRestore")]
        public bool? ArchiveAllowUpdatingStructureItemIdentitiesUponRestore { get; set; }

        /// <summary>
        /// The editor default is false. The value is stored under its own MFServer key, independent
        /// of the structure-item option above.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "archiveAllowUpdatingVersionIdentitiesUponRestore", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_ArchiveAllowUpdatingVersionIdentitiesUponRestore", @DefaultValue = false, @ShowWhen = ".parent._children{.key == 'archiveAllowUpdatingVersionIdentitiesUponRestore' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveAllowUpdatingVersionIdentitiesUponRestore")]
        public bool? ArchiveAllowUpdatingVersionIdentitiesUponRestore { get; set; }

        /// <summary>
        /// The editor default is false, with the shared self-keyed ShowWhen condition.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "archiveUseStrictDependencyCheckUponRestore", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_ArchiveUseStrictDependencyCheckUponRestore", @DefaultValue = false, @ShowWhen = ".parent._children{.key == 'archiveUseStrictDependencyCheckUponRestore' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveUseStrictDependencyCheckUponRestore")]
        public bool? ArchiveUseStrictDependencyCheckUponRestore { get; set; }

        /// <summary>
        /// The editor default is false, with the shared self-keyed ShowWhen condition. The value
        /// maps to ArchiveAllowDropoutsInOriginalVaultUponRestore under MFServer.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "archiveAllowDropoutsInOriginalVaultUponRestore", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_ArchiveAllowDropoutsInOriginalVaultUponRestore", @DefaultValue = false, @ShowWhen = ".parent._children{.key == 'archiveAllowDropoutsInOriginalVaultUponRestore' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveAllowDropoutsInOriginalVaultUponRestore")]
        public bool? ArchiveAllowDropoutsInOriginalVaultUponRestore { get; set; }

        /// <summary>
        /// Hidden = true keeps this option out of the editor view. It still carries DataMember and
        /// JsonMapping attributes, so a value set elsewhere is still serialized and mapped.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "archiveAllowValueListItemMappingByName", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_ArchiveAllowValueListItemMappingByName", @DefaultValue = false, @Hidden = true)]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveAllowValueListItemMappingByName")]
        public bool? ArchiveAllowValueListItemMappingByName { get; set; }

        /// <summary>
        /// The editor default is true, with no ShowWhen or security restriction.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "reportWeakConflicts", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_ReportWeakConflicts", @DefaultValue = true)]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ReportWeakConflicts")]
        public bool? ReportWeakConflicts { get; set; }

        /// <summary>
        /// The list starts empty and has a private setter, so callers add or remove entries rather
        /// than replace it. EmitDefaultValue false drops only a null list; an empty list is not the
        /// default and is still written. ChildName supplies the label for each entry, and
        /// AllowEmpty lets an entry's property reference be left blank.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "archiveExcludePropertiesUponRestore", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.MFPropertyDefAttribute(AllowEmpty = true)]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_ArchiveExcludePropertiesUponRestore")]
        [CyviRel.VAF.Configuration.JsonMapping.JsonMapping("ServerJson", "$.MFServer.ArchiveExcludePropertiesUponRestore")]
        public System.Collections.Generic.List<CyviRel.VAF.Configuration.MFIdentifier> ArchiveExcludePropertiesUponRestore { get; private set; } = new System.Collections.Generic.List<CyviRel.VAF.Configuration.MFIdentifier>();

        /// <summary>
        /// This list has no mapping of its own. Each element's members use [*] paths into the
        /// MFServer ArchiveRestorePropertiesWithSpecificUserID array. Like the list above, it
        /// starts empty and is changed in place.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "restorePropertiesWithSpecificUser", EmitDefaultValue = false, Order = 99 )]
        [CyviRel.VAF.Configuration.JsonConfEditorAttribute(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", @ResourceIdPrefix = "Replication_Importing_RestorePropertiesWithSpecificUser")]
        public System.Collections.Generic.List<global::ElraNor.Schema.VaultSettings.Replication.Importing.RestorePropertiesWithSpecificUser.RestorePropertiesWithSpecificUserNode> RestorePropertiesWithSpecificUser { get; private set; } = new System.Collections.Generic.List<global::ElraNor.Schema.VaultSettings.Replication.Importing.RestorePropertiesWithSpecificUser.RestorePropertiesWithSpecificUserNode>();

    }

}
