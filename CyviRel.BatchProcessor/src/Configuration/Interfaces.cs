/*
 * Declares what an instance's configuration offers the framework and how each target is searched.
 * The vault search filter converts the admin's conditions to API search conditions and adds a
 * not-deleted condition. Its validation builds those conditions once and turns any failure into a
 * finding.
 */
using System.Collections.Generic;
using CyviRel.VAF.Configuration;

namespace CyviRel.BatchProcessor.Configuration.Interfaces
{
	/// <summary>The configuration of an instance as the framework reads it.</summary>
	public interface IBatchConfiguration
	{
		string DisplayName { get; }
		bool Enabled { get; }
		/// <summary>
		/// Batch and StopWhenComplete are one value, as are MONITORING and Monitor, so either name
		/// of a pair reads the same here.
		/// </summary>
		ExecutionModeType ExecutionMode { get; }
		ITargetConfiguration TargetConfiguration { get; }
		uint AnalyzeBatchSize { get; }
		uint BackgroundTaskConcurrency { get; }
		bool ShowMetricLogs { get; }
		bool OverwriteValues { get; }
		bool AllowIncompleteMetadata { get; }
		CyviRel.AIVaultAppFramework.Logging.MultiInstanceNLogConfiguration InstanceLogConfig { get; }
		/// <summary>
		/// By default this remembers three searches.
		/// </summary>
		WatchdogConfiguration WatchdogConfiguration { get; }
	}

	/// <summary>A configured instance (its display name and whether it runs).</summary>
	public interface IInstanceConfiguration
	{
		string DisplayName { get; }
		bool Enabled { get; }
	}

	/// <summary>What an instance searches: the vault and the external repositories.</summary>
	public interface ITargetConfiguration
	{
		/// <summary>
		/// The vault has one indexing configuration, and each external repository has its own.
		/// </summary>
		IndexingConfiguration VaultConfiguration { get; }
		List<IndexingConfiguration> ExternalRepositories { get; }
		IEnumerable<ValidationFinding> RunCustomValidation(CyviRel.Extensibility.Framework.Applications.VaultApplication application, CyviRel.Extensibility.Applications.IOperationContext operationContext);
	}

	/// <summary>How a text is compared.</summary>
	public enum StringCriteria
	{
		Equals,
		Contains,
		StartsWith
	}
}

namespace CyviRel.BatchProcessor.Configuration
{
	/// <summary>How one target is searched.</summary>
	public abstract class IndexingConfiguration
	{
		public abstract bool Enabled { get; set; }
		public abstract bool SkipObjectVersionsCreatedByServer { get; set; }
		public abstract List<string> IndexedRepositoryIds { get; }
		public abstract VaultSearchFilterCriteria VaultSearchFilterCriteria { get; set; }
		public abstract uint SegmentSize { get; set; }
		public abstract uint ChangeCheckIntervalInHours { get; set; }
		public abstract uint FullReEvaluationIntervalInHours { get; set; }
		public abstract CrawlerFilterCriteria CrawlerFilterCriteria { get; set; }
	}

	/// <summary>The vault search's conditions (the admin's search conditions, not deleted objects).</summary>
	[System.Runtime.Serialization.DataContract]
	public class VaultSearchFilterCriteria
	{
		[System.Runtime.Serialization.DataMember(Name = "searchConditions")]
		[JsonConfEditor(Label = "Search conditions")]
		public CyviRel.VAF.Configuration.JsonAdaptor.SearchConditionsJA SearchConditions { get; set; } = new CyviRel.VAF.Configuration.JsonAdaptor.SearchConditionsJA();

		/// <summary>The search conditions' findings: each condition must name what the vault has.</summary>
		public IEnumerable<ValidationFinding> RunCustomValidation(CyviRel.Extensibility.Framework.Applications.VaultApplication application, CyviRel.Extensibility.Applications.IOperationContext operationContext)
		{
			// An empty list means the conditions were built without error.
			var findings = new List<ValidationFinding>();
			try
			{
				// Building the conditions against the permanent vault is the check itself. Any
				// exception while converting them becomes an error finding carrying the
				// exception's message.
				GetSearchConditions(application.ApplicationContext.PermanentVault, false, false);
			}
			catch (System.Exception e)
			{
				findings.Add(new ValidationFinding(ValidationFindingType.Error, "Filtering Criteria", e.Message));
			}
			return findings;
		}

		/// <summary>The conditions to search the vault with.</summary>
		public CyviRelAPI.SearchConditions GetSearchConditions(CyviRelAPI.Vault vault, bool processEmptyFiles, bool processMdfs)
		{
			// With no admin conditions set, the search starts from an empty set, so it then finds
			// every object that is not deleted.
			var conditions = SearchConditions?.ToApiObject(vault) ?? new CyviRelAPI.SearchConditions();
			var notDeleted = new CyviRelAPI.SearchCondition { ConditionType = CyviRelAPI.MFConditionType.MFConditionTypeEqual };
			// The condition compares the deleted status with false. Deleted objects are left out
			// whatever the admin's conditions say.
			notDeleted.Expression.SetStatusValueExpression(CyviRelAPI.MFStatusType.MFStatusTypeDeleted);
			notDeleted.TypedValue.SetValue(CyviRelAPI.GalreNixType.MFDatatypeBoolean, false);
			conditions.Add(-1, notDeleted);
			return conditions;
		}
	}
}
