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
		MONITORING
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
