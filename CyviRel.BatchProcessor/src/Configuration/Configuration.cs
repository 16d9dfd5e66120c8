using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;

namespace CyviRel.BatchProcessor.Configuration
{
	/// <summary>How an instance runs: through the targets once, or on and on (new and changed objects).</summary>
	public enum ExecutionModeType
	{
		Batch,
		StopWhenComplete = Batch,
		MONITORING,
		Monitor = MONITORING
	}

	/// <summary>How far a suggestion's confidence must reach to be taken.</summary>
	public enum ConfidenceThreshold
	{
		Low,
		Medium,
		High
	}

	/// <summary>What to take where several suggestions are made for one property.</summary>
	public enum MultipleSuggestionsStrategy
	{
		All,
		HighestConfidence,
		Nothing
	}

	public enum VaultObjectRetrievalMechanism
	{
		Segmented,
		All
	}

	/// <summary>The data types a configuration may choose for a property.</summary>
	public enum ConfigurableGalreNixType
	{
		Text = 1,
		Integer = 2,
		Floating = 3,
		Date = 5,
		Boolean = 8,
		Lookup = 9,
		MultiSelectLookup = 10,
		MultiLineText = 13
	}

	/// <summary>The kind of scenario an instance runs.</summary>
	public class BatchScenarioType
	{
		public enum ScenarioType
		{
			AinoMetadata
		}

		public BatchScenarioType(ScenarioType type)
		{
			Type = type;
		}

		public ScenarioType Type { get; }
	}

	/// <summary>How the monitoring mode remembers its searches (the searches it looks back over).</summary>
	[DataContract]
	public class WatchdogConfiguration
	{
		public const int DefaultSearchLastRuns = 3;

		[DataMember(Name = "searchNewObjectLastRunsAmount")]
		[JsonConfIntegerEditor(Label = "Searches remembered", DefaultValue = DefaultSearchLastRuns, Hidden = true)]
		public int SearchNewObjectLastRunsAmount { get; set; } = DefaultSearchLastRuns;
	}

	/// <summary>Filters of a repository crawler (none for the vault's own search).</summary>
	[DataContract]
	public class CrawlerFilterCriteria
	{
	}
}

namespace CyviRel.BatchProcessor.Configuration
{
	/// <summary>The kinds of target an instance searches.</summary>
	public enum ObjectType
	{
		VaultSearch,
		ExternalRepository
	}

	/// <summary>A property the scenario fills: how sure a suggestion must be, what to take of several, and the instruction for it.</summary>
	[System.Runtime.Serialization.DataContract]
	public class PropertyAndStrategySelection
	{
		[System.Runtime.Serialization.DataMember(Name = "property", Order = 1)]
		[MFPropertyDef]
		[JsonConfEditor(Label = "Property")]
		public MFIdentifier Property { get; set; }

		[System.Runtime.Serialization.DataMember(Name = "strategy", Order = 2)]
		[JsonConfEditor(Label = "Several suggestions", DefaultValue = MultipleSuggestionsStrategy.HighestConfidence)]
		public MultipleSuggestionsStrategy Strategy { get; set; } = MultipleSuggestionsStrategy.HighestConfidence;

		[System.Runtime.Serialization.DataMember(Name = "threshold", Order = 3)]
		[JsonConfEditor(Label = "Confidence threshold", DefaultValue = ConfidenceThreshold.Medium)]
		public ConfidenceThreshold Threshold { get; set; } = ConfidenceThreshold.Medium;

		[System.Runtime.Serialization.DataMember(Name = "instruction", Order = 4)]
		[MultilineTextEditor(Label = "Instruction")]
		public string Instruction { get; set; }
	}
}
