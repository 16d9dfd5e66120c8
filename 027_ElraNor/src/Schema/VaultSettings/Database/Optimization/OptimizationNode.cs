using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Database.Optimization
{
	/// <summary>
	/// Optimization.
	/// </summary>
	/// <remarks>
	/// This class corresponds to object with type $schema=http://json-schema.org/draft-07/schema# at json-paths /Database/Optimization.
	/// </remarks>
	[DataContract]
	public class OptimizationNode
	{
		/// <summary>
		/// Gets or sets how to defragment database indexes.
		/// </summary>
		[DataMember( Name = "databaseDefragmentIndexesMode", EmitDefaultValue = false, Order = 1 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Optimization_DefragmentIndexesMode", DefaultValue = (int)DefragmentIndexesMode.Rebuild,
			ShowWhen = ".parent._children{.key == 'databaseDefragmentIndexesMode' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
		[JsonMapping( "ServerJson", "$.MFServer.MSSQLDefragmentIndexesMode", jsonListMappingMode: JsonListMappingMode.Expand )]
		public DefragmentIndexesMode DefragmentIndexesMode { get; set; }

		/// <summary>
		/// Gets or sets database indexes must fragment to at least this many data pages (8 KB) before defragmenting.
		/// </summary>
		[DataMember( Name = "databaseDefragmentIndexesPageCountLimit", EmitDefaultValue = false, Order = 2 )]
		[JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Optimization_DefragmentIndexesPageCountLimit", DefaultValue = 1000, Min = 0 )]
		[JsonMapping( "ServerJson", "$.MFServer.MSSQLDefragmentIndexesPageCountLimit", jsonListMappingMode: JsonListMappingMode.Expand )]
		public int DefragmentIndexesPageCountLimit { get; set; }

		/// <summary>
		/// Gets or sets database indexes must fragment to at least this percent before rebuilding.
		/// </summary>
		[DataMember( Name = "databaseRebuildIndexesFragmentationPercent", EmitDefaultValue = false, Order = 3 )]
		[JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Optimization_RebuildIndexesFragmentationPercent", DefaultValue = 30, Min = 0, Max = 100,
			ShowWhen = ".parent._children{.key == 'databaseRebuildIndexesFragmentationPercent' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
		[JsonMapping( "ServerJson", "$.MFServer.MSSQLRebuildIndexesFragmentationPercent", jsonListMappingMode: JsonListMappingMode.Expand )]
		public int RebuildIndexesFragmentationPercent { get; set; }

		/// <summary>
		/// Gets or sets database indexes must fragment to at least this percent before reorganizing.
		/// </summary>
		[DataMember( Name = "databaseReorganizeIndexesFragmentationPercent", EmitDefaultValue = false, Order = 4 )]
		[JsonConfIntegerEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Optimization_ReorganizeIndexesFragmentationPercent", DefaultValue = 10, Min = 0, Max = 100,
			ShowWhen = ".parent._children{.key == 'databaseReorganizeIndexesFragmentationPercent' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
		[JsonMapping( "ServerJson", "$.MFServer.MSSQLReorganizeIndexesFragmentationPercent", jsonListMappingMode: JsonListMappingMode.Expand )]
		public int ReorganizeIndexesFragmentationPercent { get; set; }

		/// <summary>
		/// Gets or sets how to calculate index fragmentation when rebuilding.
		/// </summary>
		[DataMember( Name = "databaseRebuildIndexesIndexScanMode", EmitDefaultValue = false, Order = 5 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Optimization_RebuildIndexesIndexScanMode", DefaultValue = (int)IndexScanMode.Sampled,
			ShowWhen = ".parent._children{.key == 'databaseRebuildIndexesIndexScanMode' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
		[JsonMapping( "ServerJson", "$.MFServer.MSSQLRebuildIndexesIndexScanMode", jsonListMappingMode: JsonListMappingMode.Expand )]
		public IndexScanMode RebuildIndexesIndexScanMode { get; set; }

		/// <summary>
		/// Gets or sets how to calculate index fragmentation when reorganizing.
		/// </summary>
		[DataMember( Name = "databaseReorganizeIndexesIndexScanMode", EmitDefaultValue = false, Order = 6 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Optimization_ReorganizeIndexesIndexScanMode", DefaultValue = (int)IndexScanMode.Sampled,
			ShowWhen = ".parent._children{.key == 'databaseReorganizeIndexesIndexScanMode' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
		[JsonMapping( "ServerJson", "$.MFServer.MSSQLReorganizeIndexesIndexScanMode", jsonListMappingMode: JsonListMappingMode.Expand )]
		public IndexScanMode ReorganizeIndexesIndexScanMode { get; set; }

		/// <summary>
		/// Gets or sets use SQL Server online index rebuilding functionality (SQL Server Enterprise 2005 and newer).
		/// </summary>
		[DataMember( Name = "databaseRebuildIndexesOnline", EmitDefaultValue = false, Order = 7 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Optimization_RebuildIndexesOnline", DefaultValue = (int)RebuildIndexesOnline.Default,
			ShowWhen = ".parent._children{.key == 'databaseRebuildIndexesOnline' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }" )]
		[JsonMapping( "ServerJson", "$.MFServer.MSSQLRebuildIndexesOnline", jsonListMappingMode: JsonListMappingMode.Expand )]
		public RebuildIndexesOnline RebuildIndexesOnline { get; set; }
	}
}
