using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using CyviRel.AIVaultAppFramework.Configuration.ObjectTypeDtos;
using CyviRel.BatchProcessor.Configuration;
using CyviRel.BatchProcessor.Configuration.Interfaces;
using CyviRel.BatchProcessor.Configuration.Validation;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Framework.Applications;
using CyviRel.VAF.Configuration;

using Newtonsoft.Json;

using StringCriteria = CyviRel.BatchProcessor.Configuration.Interfaces.StringCriteria;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Configuration
{
	/// <summary>
	/// Vault search indexing settings. Only the filter criteria and the hidden segment size are
	/// persisted; every other override is ignored by JSON and by the editor.
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConfEditor]
	public class VaultSearchConfiguration : IndexingConfiguration
	{
		/// <summary>
		/// Whether to skip object versions created by the server.
		/// </summary>
		[JsonIgnore][MFSkip]
		public override bool SkipObjectVersionsCreatedByServer { get; set; } = false;

		/// <summary>
		/// Enabled is an alias of VaultScanEnabled, so the two can never differ; VaultScanEnabled
		/// defaults to true.
		/// </summary>
		public override bool Enabled
		{
			// Reads the flag that is stored.
			get
			{
				return VaultScanEnabled;
			}
			// Writes the flag only when the value actually changes, so setting the same value
			// again has no effect.
			set
			{
				if (VaultScanEnabled != value)
				{
					VaultScanEnabled = value;
				}
			}
		}

		/// <summary>
		/// Boolean value whether to configure document vault scanning.
		/// </summary>
		[JsonIgnore][MFSkip]
		public bool VaultScanEnabled {get; set;} = true;
		
		/// <summary>
		/// Whether this indexing configuration indexes the document vault.
		/// </summary>
		public virtual bool IndexDocumentVault => true;

		/// <summary>
		/// The ids of the indexed repositories.
		/// </summary>
		[JsonIgnore][MFSkip]
		public override List<string> IndexedRepositoryIds {get;} = new List<string>();

		/// <summary>
		/// Configuration used to search for objects in the vault.
		/// </summary>
		[DataMember(Name = "vaultSearchFilterCriteria")]
		[JsonConfEditor(Label = "Filtering Criteria")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public override VaultSearchFilterCriteria VaultSearchFilterCriteria { get; set; } = new VaultSearchFilterCriteria();

		/// <summary>
		/// The object retrieval mechanism to use.
		/// </summary>
		[JsonIgnore][MFSkip]
		public VaultObjectRetrievalMechanism VaultRetrievalMechanism { get; } = VaultObjectRetrievalMechanism.Segmented;

		/// <summary>
		/// Number of items to fetch at a time from the vault.
		/// </summary>
		[DataMember(Name = "segmentSize")]
		[JsonConfEditor(Label = "Segment size", Hidden = true, HelpText = "Determines how many objects are fetched at a time in a segmented search.")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public override uint SegmentSize { get; set; } = 100;

		/// <summary>
		/// Defaults come from the property initializers, so this constructor has no work to do.
		/// </summary>
		public VaultSearchConfiguration()
		{
		}

		/// <summary>
		/// The interval to check for changes in hours.
		/// </summary>
		[JsonIgnore][MFSkip]
		public override uint ChangeCheckIntervalInHours { get; set; }

		/// <summary>
		/// The interval that objects should be completely re-evaluated in hours.
		/// </summary>
		[JsonIgnore][MFSkip]
		public override uint FullReEvaluationIntervalInHours { get; set; }

		/// <summary>
		/// Never persisted and has no initializer, so it stays null unless code assigns it.
		/// </summary>
		[JsonIgnore][MFSkip]
		public override CrawlerFilterCriteria CrawlerFilterCriteria { get; set; }

		/// <summary>
		/// Passes validation straight to the filter criteria. Results are produced lazily, so
		/// nothing runs until the caller enumerates them; a null VaultSearchFilterCriteria throws
		/// at that point.
		/// </summary>
		public virtual IEnumerable<CyviRel.VAF.Configuration.ValidationFinding> RunCustomValidation(VaultApplication application, IOperationContext operationContext)
		{
			foreach (var finding in VaultSearchFilterCriteria.RunCustomValidation(application, operationContext))
				yield return finding;
		}
	}
}
