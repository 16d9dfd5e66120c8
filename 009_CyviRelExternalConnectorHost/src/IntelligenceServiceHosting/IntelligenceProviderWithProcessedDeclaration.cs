using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Common.Types;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.IntelligenceServices;
using CyviRel.ExternalConnectorHost.ApplicationHosting;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;

namespace CyviRel.ExternalConnectorHost.IntelligenceServiceHosting
{
	/// <summary>A provider instance of an intelligence service, with its declaration resolved against the vault.</summary>
	public class IntelligenceProviderWithProcessedDeclaration
	{
		/// <summary>Suggestions of one type kept where the provider does not say how many.</summary>
		private const uint DefaultMaxNumberOfSuggestionsPerTerm = 5;

		public IntelligenceProviderWithProcessedDeclaration(string instanceId, VaultApplicationInfo appInfo, RemoteRef<IIntelligenceService> service, RemoteRef<IIntelligenceProvider> provider)
		{
			this.InstanceId = instanceId;
			this.AppInfo = appInfo;
			this.Service = service;
			this.Provider = provider;
			this.FullNameAndId = $"{provider.Target.Name} ({instanceId})";
		}

		public string InstanceId { get; }
		public VaultApplicationInfo AppInfo { get; }
		public RemoteRef<IIntelligenceService> Service { get; }
		public RemoteRef<IIntelligenceProvider> Provider { get; }
		/// <summary>The provider's name and instance, as errors name it.</summary>
		public string FullNameAndId { get; }
		public ProcessedDeclaration ProcessedDeclaration { get; private set; }

		/// <summary>Resolves the declaration: each suggestion type keeps the property definitions the vault has.</summary>
		public void Populate(IServerVaultDataAccess serverVaultDataAccess, IntelligenceServiceDeclaration declaration)
		{
			this.ProcessedDeclaration = new ProcessedDeclaration
			{
				TimeoutSeconds = declaration.TimeoutInSeconds,
				MaxNumberOfSuggestionsPerTerm = declaration.MaxNumberOfSuggestionsPerTerm == 0 ? DefaultMaxNumberOfSuggestionsPerTerm : declaration.MaxNumberOfSuggestionsPerTerm,
				PropertyDefsBySuggestionType = declaration.Suggestions
					.Where(s => s.Term != null && s.PropertyDefId.HasValue)
					.GroupBy(s => s.Term)
					.ToDictionary(g => g.Key, g => g.Select(s => s.PropertyDefId.Value).Where(serverVaultDataAccess.PropertyDefs.ContainsKey).Distinct().ToList()),
			};
		}
	}

	/// <summary>A provider's declaration as the host uses it.</summary>
	public class ProcessedDeclaration
	{
		public int TimeoutSeconds { get; set; }
		public uint MaxNumberOfSuggestionsPerTerm { get; set; }
		/// <summary>The vault's property definitions each type of suggestion fills.</summary>
		public Dictionary<string, List<int>> PropertyDefsBySuggestionType { get; set; }
	}

	/// <summary>Turns a provider's suggestions into suggested values of the properties its declaration names.</summary>
	public class IntelligenceServiceResultMapper
	{
		private readonly IntelligenceProviderWithProcessedDeclaration provider;
		private readonly IntelligenceServiceHost host;

		public IntelligenceServiceResultMapper(IntelligenceProviderWithProcessedDeclaration provider, IntelligenceServiceHost host)
		{
			this.provider = provider;
			this.host = host;
		}

		/// <summary>A suggested value for each property the suggestion's type fills; texts that are no value of a property are left out.</summary>
		public List<PropertyValueSuggestion> MapToPropertyValueSuggestions(CallInformation callInfo, MetadataSuggestion suggestion, int objectType, CyviRel.Common.Types.PropertyValueCollection propertyValues)
		{
			var result = new List<PropertyValueSuggestion>();
			if (!this.provider.ProcessedDeclaration.PropertyDefsBySuggestionType.TryGetValue(suggestion.Type ?? "", out var propertyDefs))
				return result;
			foreach (var propertyDef in propertyDefs)
			{
				TypedValue value;
				string displayValue;
				switch (suggestion)
				{
					case VaultReferenceMetadataSuggestion reference:
						displayValue = this.host.ServerVaultDataAccess.Vault.ValueListItemOperations.GetValueListItemByID(reference.ObjId.Type, reference.ObjId.ID).Name;
						value = new TypedValue(DataType.Lookup, new Lookup { ObjID = reference.ObjId, Name = displayValue });
						break;
					default:
						// A text, number, date, time, timestamp or yes/no: its text, read as a value of the property.
						displayValue = suggestion.ValueText;
						value = new MetadataSuggestionMapper(callInfo, propertyDef, objectType, false, this.host.ApplicationHost, this.provider.FullNameAndId)
							.GetTypedValue(new TextPropertyValue { PropertyName = suggestion.Type, Value = displayValue, DisplayValue = displayValue });
						break;
				}
				if (value != null)
					result.Add(new PropertyValueSuggestion(displayValue, new CyviRel.Common.Types.PropertyValue(propertyDef, value), suggestion.Confidence, false, this.provider.FullNameAndId));
			}
			return result;
		}
	}
}
