using System;
using System.Collections.Generic;

namespace CyviRel.Common.Types
{
	public enum SearchEngine
	{
		Default = 0,
		Idol = 1,
		GroundLink = 2,
		Sql = 3,
		CloudSearch = 4,
		AzureSearch = 5,
		NewIdol = 6,
	}

	/// <summary>The search engine an index lives in, with the engine's own options.</summary>
	[Serializable]
	public class SearchEngineOptions
	{
		[Serializable]
		public class EngineOptions
		{
			public EngineOptions()
			{
			}

			public EngineOptions(IdolOptions idol)
			{
				this.Idol = idol;
			}

			public IdolOptions Idol { get; }
		}

		public SearchEngine Engine { get; set; }
		public EngineOptions EngineSpecificOptions { get; set; }
	}

	public enum IdolVersion
	{
		Idol = 0,
		SearchHouston = 1,
		SearchCore = 2,
	}

	/// <summary>Where an IDOL index lives and how content is fed to it.</summary>
	[Serializable]
	public class IdolOptions
	{
		public string PredefinedIndexName { get; set; }
		public IdolVersion IDOLVersion { get; set; }
		public string IDOLServerHost { get; set; }
		public int IDOLServerIndexingPort { get; set; }
		public int IDOLServerACIPort { get; set; }
		public int DistributedACIPort { get; set; }
		public int DistributedACIPortForDAH { get; set; }
		public int DistributedACIPortForDIH { get; set; }
		public int DistributedIndexingPort { get; set; }
		public int CFSPort { get; set; }
		public string ImportOriginalEncodingForANSI { get; set; }
		public bool UseLA { get; set; }
		public int MaxFieldLengthKB { get; set; }
		public int SamplingFieldLengthKB { get; set; }
		public int MaxSubFileCount { get; set; }
		public int MaxTotalSubFileLengthKB { get; set; }
		public int MaxTotalFileDataLengthKB { get; set; }
		public int DistributedIndexPropagationThreshold { get; set; }
		public IntegerCollection ObjectTypesSearchedSeparately { get; set; }
		public bool UseCfs { get; set; }
		public int MetadataIndexingBatchSize { get; set; }
		public int FiledataIndexingBatchSize { get; set; }
		public bool EnableDRECompactDuringOptimizeVault { get; set; }
		public object ServerOptions { get; set; }
	}

	public enum ConditionType
	{
		Equals = 1,
	}

	/// <summary>A search for the value-list items or objects whose property has the given value.</summary>
	[Serializable]
	public class ItemSearchParameters
	{
		public ItemSearchParameters(int propertyDefinitionId, ConditionType conditionType, string searchString, int maxResults)
		{
			this.PropertyDefinitionId = propertyDefinitionId;
			this.ConditionType = conditionType;
			this.SearchString = searchString;
			this.MaxResults = maxResults;
		}

		public int PropertyDefinitionId { get; }
		public ConditionType ConditionType { get; }
		public string SearchString { get; }
		public int MaxResults { get; }
	}

	/// <summary>A found item.</summary>
	[Serializable]
	public class ItemInfo
	{
		public ObjID ObjID { get; set; } = new ObjID();
		public string Name { get; set; }
	}

	[Serializable]
	public class ObjectTypeFlags
	{
		public bool CanHaveFiles { get; set; }
	}

	/// <summary>An object type of the vault, as far as the host needs it.</summary>
	[Serializable]
	public class ObjectTypeBasic
	{
		public int ID { get; set; }
		public ObjectTypeFlags ObjectTypeFlags { get; set; } = new ObjectTypeFlags();
	}

	/// <summary>A property definition of the vault, as far as the host needs it.</summary>
	[Serializable]
	public class PropertyDef
	{
		public int ID { get; set; }
		public DataType Datatype { get; set; }
		public int ValueList { get; set; }
		public string Name { get; set; }
	}
}
