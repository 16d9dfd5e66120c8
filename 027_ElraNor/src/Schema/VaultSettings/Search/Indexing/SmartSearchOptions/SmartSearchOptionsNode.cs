/*
 * Declares the serializable settings node for SmartSearch indexing options, built like
 * AdditionalOptionsNode: data members are omitted at their default, editor attributes describe
 * each field, and JsonMapping paths point under every element of Indices. Unlike that node, its
 * mappings target three sections: IndexJson, ServerJson and RegistryJson. Two fields are marked
 * required, one is protected by a Security attribute, and three carry maxItems limits in their
 * editor Options.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Collections.Generic;
using CyviRelAPI;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.SmartSearchOptions
{
	/// <summary>
	/// Every member uses EmitDefaultValue false, so nulls and a false plain bool are omitted. The
	/// two lists initialized here are written even when empty.
	/// </summary>
	[DataContract]
	public class SmartSearchOptionsNode
	{
		/// <summary>
		/// Required in the editor. The mapped key ApplicationID ends in uppercase letters, unlike
		/// the property and data member names.
		/// </summary>
		[DataMember(Name = "applicationId", Order = 99,EmitDefaultValue=false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ApplicationId", IsRequired = true)]
		[JsonMapping(jsonPath: "$.Indices[*].ApplicationID", jsonTargetSection: "IndexJson")]
		public string ApplicationId { get; set; }

		/// <summary>
		/// Marked as a password that only the SystemAdmin level may view or change. Like the other
		/// fields, it is mapped to AdminKey in each Indices element of IndexJson.
		/// </summary>
		[DataMember(Name = "adminKey", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_AdminKey", IsRequired = true)]
		[Security(IsPassword = true, ViewBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemAdmin, ChangeBy = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel.SystemAdmin)]
		[JsonMapping(jsonPath: "$.Indices[*].AdminKey", jsonTargetSection: "IndexJson")]
		public string AdminKey { get; set; }

		/// <summary>
		/// The only mapping in this node that targets ServerJson. Options caps the editor at 10
		/// items, ChildName labels each item, and the member also carries a Feature attribute.
		/// </summary>
		[DataMember(Name = "globalSorting", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_GlobalSorting", Options = "{ \"maxItems\": 10 }")]
		[JsonMapping(jsonPath: "$.Indices[*].GlobalSorting", jsonTargetSection: "ServerJson")]
		[Feature("us51661_ConfigureGlobalSortingForSmartSearch")]
		public GlobalSortingNode GlobalSorting { get; set; }

		/// <summary>
		/// Hidden from the editor but still mapped, so any value held here reaches
		/// RateLimitThrottling in IndexJson.
		/// </summary>
		[DataMember(Name = "rateLimitThrottling", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_RateLimitThrottling", Hidden = true)]
		[JsonMapping(jsonPath: "$.Indices[*].RateLimitThrottling", jsonTargetSection: "IndexJson")]
		public RateLimitThrottlingNode RateLimitThrottling { get; set; }

		/// <summary>
		/// Uses the same own-key ShowWhen test as the options node. It passes whenever the key
		/// holds a value, an empty string included.
		/// </summary>
		[DataMember(Name = "serviceDomain", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_ServiceDomain", ShowWhen = ".parent._children{.key == 'serviceDomain' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 )}")]
		[JsonMapping(jsonPath: "$.Indices[*].ServiceDomain", jsonTargetSection: "IndexJson")]
		public string ServiceDomain { get; set; }

		/// <summary>
		/// A plain bool with editor default false, so only true is written. The .parent{…} wrapper
		/// in ShowWhen applies the same own-key test in a different form.
		/// </summary>
		[DataMember(Name = "splitMFDs", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_SplitMFDs", DefaultValue = false, ShowWhen = ".parent{ ._children{.key == 'splitMFDs' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) } }")]
		[JsonMapping(jsonPath: "$.Indices[*].SplitMFDs", jsonTargetSection: "IndexJson")]
		public bool SplitMfds { get; set; }

		/// <summary>
		/// Nullable with editor default true. An explicit false is written, while unset stays null
		/// and is omitted.
		/// </summary>
		[DataMember(Name = "separateMetadataNode", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_SeparateMetadataNode", DefaultValue = true, ShowWhen = ".parent{ ._children{.key == 'separateMetadataNode' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) } }")]
		[JsonMapping(jsonPath: "$.Indices[*].SeparateMetadataNode", jsonTargetSection: "IndexJson")]
		public bool? SeparateMetadataNode { get; set; }
		
		/// <summary>
		/// Editor default 1048576 with Min 0 and no Max. Being nullable, only a set value is
		/// written.
		/// </summary>
		[DataMember(Name = "maxRecordLength", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_MaxRecordLength", DefaultValue = 1048576, Min = 0, ShowWhen = ".parent{ ._children{.key == 'maxRecordLength' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) } }")]
		[JsonMapping(jsonPath: "$.Indices[*].MaxRecordLength", jsonTargetSection: "IndexJson")]
		public int? MaxRecordLength { get; set; }

		/// <summary>
		/// The only integer field in this node with no editor default. It has Min 0 and stays out
		/// of the output until set.
		/// </summary>
		[DataMember(Name = "recordSegmentSize", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_RecordSegmentSize", Min = 0, ShowWhen = ".parent{ ._children{.key == 'recordSegmentSize' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) } }")]
		[JsonMapping(jsonPath: "$.Indices[*].RecordSegmentSize", jsonTargetSection: "IndexJson")]
		public int? RecordSegmentSize { get; set; }

		/// <summary>
		/// Editor range is 10 to 10000 with default 1000. Unlike the other numeric fields here, its
		/// Min is above 0.
		/// </summary>
		[DataMember(Name = "paginationLimitedTo", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_PaginationLimitedTo", DefaultValue = 1000, Min = 10, Max = 10000, ShowWhen = ".parent{ ._children{.key == 'paginationLimitedTo' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) } }")]
		[JsonMapping(jsonPath: "$.Indices[*].PaginationLimitedTo", jsonTargetSection: "IndexJson")]
		public int? PaginationLimitedTo { get; set; }

		/// <summary>
		/// The only field in this node mapped to RegistryJson, and it also carries a Feature
		/// attribute. Being nullable with default false, an explicit false is written.
		/// </summary>
		[DataMember(Name = "removeStopWords", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_RemoveStopWords", DefaultValue = false)]
		[JsonMapping(jsonPath: "$.Indices[*].RemoveStopWords", jsonTargetSection: "RegistryJson")] 
		[Feature("SPY589_AISearchPhase1")]
		public bool? RemoveStopWords { get; set; }

		
		/// <summary>
		/// MFPropertyDef lists only MFDatatypeText in Datatypes and allows an empty list, and
		/// Options caps the editor at 2 entries. The list starts empty, so it is written rather
		/// than omitted.
		/// </summary>
		[DataMember(Name = "filterableTextProperties", Order = 99, EmitDefaultValue = false)]
		[MFPropertyDef(Datatypes = new[] { GalreNixType.MFDatatypeText }, AllowEmpty = true)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_FilterableTextProperties", IsRequired = false, Options = "{ \"maxItems\": 2 }")]
		[JsonMapping(jsonTargetSection: "IndexJson", jsonPath: "$.Indices[*].FilterableTextProperties")]
		public List<MFIdentifier> FilterableTextProperties { get; set; } = new List<MFIdentifier>();			

		
		/// <summary>
		/// Starts empty like FilterableTextProperties. Options caps the editor at 7 criteria,
		/// ChildName labels each one, and IsRequired is false.
		/// </summary>
		[DataMember(Name = "rankingAndSorting", Order = 99, EmitDefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_RankingAndSorting", IsRequired = false, Options = "{ \"maxItems\": 7 }")]
		[JsonMapping(jsonPath: "$.Indices[*].RankingAndSorting", jsonTargetSection: "IndexJson")]
		public List<RankingCriterion> RankingAndSorting { get; set; } = new List<RankingCriterion>();
	}
}
