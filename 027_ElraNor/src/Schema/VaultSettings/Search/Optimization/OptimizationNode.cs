/*
 * Describes one per-object-type entry of search optimization settings, bound both to a
 * configuration editor and to server JSON. Every member maps through ServerJson to a field of an
 * element under $.MFServer.Metadata.ObjectTypes[*], so one instance stands for one object type's
 * array element. The three flags are nullable and start as null, and with EmitDefaultValue off an
 * unset flag is left out of serialized output; the editor's DefaultValue is declared apart from
 * that null start. ArrayElementGuid gets a fresh GUID per instance and goes through
 * ArrayElementGuidMapper for the ServerJson mapping.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Optimization
{
	/// <summary>
	/// objectType is named as the editor's name member and is the only required field that is not
	/// hidden. Orders 1 to 4 fix the serialized order of the object type and its flags, and the
	/// hidden GUID at Order 99 comes last; the GUID is also marked ClearOnCopy.
	/// </summary>
	[DataContract]
	[JsonConfEditor(NameMember = "objectType")]
	public class OptimizationNode
	{
		/// <summary>
		/// Object type for which search optimization options are set.
		/// </summary>
		[DataMember(Name = "objectType", Order = 1, EmitDefaultValue = false)]
		[MFValueList(AllowEmpty = false, AllowObjTypes = true)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Optimization_ObjectType", IsRequired = true)]
		[JsonMapping(MappingName = "ServerJson", Path = "$.MFServer.Metadata.ObjectTypes[*].ObjTypeID")]
		public MFIdentifier ObjectType { get; set; }

		/// <summary>
		/// Boost the name index.
		/// </summary>
		[DataMember(Name = "boostNameIndex", Order = 2, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Optimization_BoostNameIndex", DefaultValue = true)]
		[JsonMapping(MappingName = "ServerJson", Path = "$.MFServer.Metadata.ObjectTypes[*].BoostNameIndexInSearchingObjectTypeItems")]
		public bool? BoostNameIndex { get; set; } = null;

		/// <summary>
		/// Skip Access Control Lists checks.
		/// </summary>
		[DataMember(Name = "skipAclChecks", Order = 3, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Optimization_SkipAclChecks", DefaultValue = false)]
		[JsonMapping(MappingName = "ServerJson", Path = "$.MFServer.Metadata.ObjectTypes[*].SkipACLChecksInSearchingObjectTypeItems")]
		public bool? SkipAclChecks { get; set; } = null;

		/// <summary>
		/// Use table hints.
		/// </summary>
		[DataMember(Name = "useTableHints", Order = 4, EmitDefaultValue = false)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Optimization_UseTableHints", DefaultValue = false)]
		[JsonMapping(MappingName = "ServerJson", Path = "$.MFServer.Metadata.ObjectTypes[*].UseTableHintsInSearchingObjectTypeItems")]
		public bool? UseTableHints { get; set; } = null;

		/// <summary>
		/// Array element GUID.
		/// </summary>
		[DataMember(Name = "arrayElementGuid", Order = 99, EmitDefaultValue = false)]
		[JsonConfEditor(TypeEditor = "guid", Hidden = true, IsRequired = true, ClearOnCopy = true)]
		[JsonMapping( MappingName = "ServerJson", Path = "$.MFServer.Metadata.ObjectTypes[*].ArrayElementGuid")]
		[JsonValueMapper(typeof(ArrayElementGuidMapper), "ServerJson")]
		public string ArrayElementGuid { get; set; } = System.Guid.NewGuid().ToString();
	}
}
