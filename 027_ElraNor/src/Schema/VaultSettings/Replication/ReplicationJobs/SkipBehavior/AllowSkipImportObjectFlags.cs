/*
 * Bit flags choosing which kinds of objects a replication import may skip. Each named reason owns
 * one power-of-two bit from 1 to 2048, so any set of reasons combines into a single integer.
 * Json.NET reads and writes the enum through JsonConfFlagConverter, and the class-level attribute
 * holds the on and off label and help text keys that every bit shares. Any is -1, whose
 * two's-complement form has all bits set, so it includes every listed flag and any flag added
 * later. Its Obsolete attribute makes every use of it a compiler warning.
 */
using CyviRel.VAF.Common;
using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using System;

namespace ElraNor.Schema.VaultSettings.Replication.ReplicationJobs.SkipBehavior
{
	[JsonConverter(typeof(JsonConfFlagConverter))]
	[JsonConfBitFlagLabels(OffLabel = "$$Replication_AllowSkipImportObjectFlags_BitOff__Label", OffHelpText = "$$Replication_AllowSkipImportObjectFlags_BitOff__HelpText", OnLabel = "$$Replication_AllowSkipImportObjectFlags_BitOn__Label", OnHelpText = "$$Replication_AllowSkipImportObjectFlags_BitOn__HelpText")]
	[Flags]
	public enum AllowSkipImportObjectFlags
	{
		/// <summary>
		/// None is 0, meaning no bit is set and no reason allows a skip. HasFlag(None) returns true
		/// for every value, so test for None with equality instead.
		/// </summary>
		[JsonConfEditor(Hidden = true)]
		None = 0,

		/// <summary>
		/// Every named bit also has DefaultValue = false. Combining reasons adds their bits, so
		/// ExternalObjType | StubObject | DuplicateIds is 1 + 4 + 8 = 13.
		/// </summary>
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AllowSkipImportObjectFlags_ExternalObjType", DefaultValue = false)]
		ExternalObjType = 1,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AllowSkipImportObjectFlags_UnknownObjType", DefaultValue = false)]
		UnknownObjType = 2,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AllowSkipImportObjectFlags_StubObject", DefaultValue = false)]
		StubObject = 4,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AllowSkipImportObjectFlags_DuplicateIds", DefaultValue = false)]
		DuplicateIds = 8,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AllowSkipImportObjectFlags_ExternalFiles", DefaultValue = false)]
		ExternalFiles = 16,

		/// <summary>
		/// The values keep doubling from here, so a new reason should take the next free power of
		/// two after 2048, which is 4096. Reusing a taken bit would make two reasons test as the
		/// same flag.
		/// </summary>
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AllowSkipImportObjectFlags_ConflictObject", DefaultValue = false)]
		ConflictObject = 32,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AllowSkipImportObjectFlags_NestedConflict", DefaultValue = false)]
		NestedConflict = 64,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AllowSkipImportObjectFlags_ObjectHasExternalObjType", DefaultValue = false)]
		ObjectHasExternalObjType = 128,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AllowSkipImportObjectFlags_ObjTypeMismatch", DefaultValue = false)]
		ObjTypeMismatch = 256,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AllowSkipImportObjectFlags_ValueListItemUnamppable", DefaultValue = false)]
		ValueListItemUnamppable = 512,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AllowSkipImportObjectFlags_AclUnmappable", DefaultValue = false)]
		AclUnmappable = 1024,
		/// <summary>
		/// MissingFile is the only member that also carries a Feature attribute.
		/// </summary>
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Replication_AllowSkipImportObjectFlags_MissingFile", DefaultValue = false)]
		[Feature("F77997_ReplicationWithoutNonmodifiedFiles")]
		MissingFile = 2048,

		// Omit from the UI
		[JsonConfEditor(Hidden = true)]
		[Obsolete("Does not work correctly in JSON/AVS.")]
		Any = -1,
	}
}
