/*
 * Wraps the vault search settings as a batch-processing target. The constructor creates the nested
 * VaultSearchConfiguration, VaultConfiguration re-exposes that object under its base type, and
 * validation is delegated to it. The object type and the external repository list are unserialized
 * values.
 */
using System;
using System.Runtime.Serialization;

using CyviRel.AIVaultAppFramework.Configuration.ObjectTypeDtos;
using CyviRel.BatchProcessor.Configuration;
using CyviRel.BatchProcessor.Configuration.Interfaces;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Framework.Applications;
using CyviRel.VAF.Configuration;

using Newtonsoft.Json;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Configuration
{
	[Serializable]
	[DataContract]
	[JsonConfEditor]
	public class VaultSearchTargetConfiguration : ITargetConfiguration
	{
		[JsonIgnore] [MFSkip]
		public ObjectType ObjectType { get; set; } = ObjectType.VaultSearch;

		public VaultSearchTargetConfiguration()
		{
			// Created here so that VaultIndexingConfiguration is non-null after construction;
			// replacing it later also changes what VaultConfiguration returns.
			this.VaultIndexingConfiguration = new VaultSearchConfiguration();
		}

		/// <summary>
		/// Indexing configuration for this vault.
		/// </summary>
		[DataMember(Name = "vaultIndexingConfiguration")]
		[JsonConfEditor(Label = "This Vault")]
		[Security(ChangeBy = VAF.Configuration.SecurityAttribute.UserLevel.MFSystemAdmin)]
		public VaultSearchConfiguration VaultIndexingConfiguration { get; set; }

		public IndexingConfiguration VaultConfiguration => VaultIndexingConfiguration;

		/// <summary>
		/// Component specific configuration for external VAF repositories.
		/// </summary>
		[JsonIgnore][MFSkip]
		public System.Collections.Generic.List<IndexingConfiguration> ExternalRepositories { get; } = new System.Collections.Generic.List<IndexingConfiguration>();

		/// <summary>
		/// This is a deferred iterator, so nothing runs until the result is enumerated, and a null
		/// VaultIndexingConfiguration throws only at that point. The findings come from the filter
		/// criteria through VaultSearchConfiguration.RunCustomValidation.
		/// </summary>
		public System.Collections.Generic.IEnumerable<CyviRel.VAF.Configuration.ValidationFinding> RunCustomValidation(VaultApplication application, IOperationContext operationContext)
		{
			foreach (var finding in VaultIndexingConfiguration.RunCustomValidation(application, operationContext))
				yield return finding;
		}
	}
}
