/*
 * Chooses how far the alias is preferred over the GUID in structure mapping, going from None
 * through MappingAndHarmonizationFullOnly. Undefined takes 0, which is the default value of an
 * unset field, and carries Hidden = true. That keeps an unset setting apart from an explicit None,
 * which is 1.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Common;
using Newtonsoft.Json;

namespace ElraNor.Schema.VaultSettings.Replication.Importing.StructureMapping.PreferAliasOverGuid
{
	public enum PreferAliasOverGuidBehavior
	{
		[JsonConfEditor(Hidden = true)]
		Undefined = 0,
		[JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Replication_PreferAliasOverGuidBehavior_None")]
		None = 1,
		[JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Replication_PreferAliasOverGuidBehavior_MappingOnly")]
		MappingOnly = 2,
		[JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Replication_PreferAliasOverGuidBehavior_MappingAndHarmonization")]
		MappingAndHarmonization = 3,
		[JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Replication_PreferAliasOverGuidBehavior_MappingAndHarmonizationFullOnly")]
		MappingAndHarmonizationFullOnly = 4,
	}
}
