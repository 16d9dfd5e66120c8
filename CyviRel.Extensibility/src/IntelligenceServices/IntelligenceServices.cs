using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyviRel.Extensibility.Applications;
using CyviRel.Common.Types;

namespace CyviRel.Extensibility.IntelligenceServices
{
	/// <summary>A service whose providers suggest metadata for objects and files.</summary>
	public interface IIntelligenceService : IService
	{
		/// <summary>The IDs of the service's configured provider instances.</summary>
		IEnumerable<string> GetConfiguredInstances();

		bool IsProviderEnabled(IOperationContext operationContext, string instanceId);

		IIntelligenceProvider CreateProvider(IOperationContext operationContext, string instanceId);

		/// <summary>The terms the provider instance knows, or null.</summary>
		Terminologies.ITerminology GetTerminology(IOperationContext operationContext, string instanceId);
	}

	/// <summary>A configured provider of metadata suggestions.</summary>
	public interface IIntelligenceProvider
	{
		string Name { get; }

		IntelligenceServiceDeclaration Declaration { get; }

		MetadataResult ExtractMetadata(IOperationContext operationContext, MetadataRequest request);
	}

	/// <summary>What a provider suggests and how it is used (the "declaration" of a service instance's configuration).</summary>
	[Serializable]
	[DataContract]
	public class IntelligenceServiceDeclaration
	{
		[DataMember(Name = "enabled")]
		public bool Enabled { get; set; }
		/// <summary>The suggestions the provider makes: each term with the property it fills.</summary>
		[DataMember(Name = "suggestions")]
		public List<MetadataSuggestionDeclaration> Suggestions { get; set; } = new List<MetadataSuggestionDeclaration>();
		/// <summary>The property the host writes what each suggestion became to, where set.</summary>
		[DataMember(Name = "diagnosticsOutputPropertyDefId")]
		public int? DiagnosticsOutputPropertyDefId { get; set; }
		/// <summary>How long the host waits for the provider's suggestions.</summary>
		[DataMember(Name = "timeoutInSeconds")]
		public int TimeoutInSeconds { get; set; } = 30;
		/// <summary>The most suggestions of one term that are kept; 0 for the host's default.</summary>
		[DataMember(Name = "maxNumberOfSuggestionsPerTerm")]
		public uint MaxNumberOfSuggestionsPerTerm { get; set; }
	}

	/// <summary>A term the provider suggests values of, and the property definition the values fill.</summary>
	[Serializable]
	[DataContract]
	public class MetadataSuggestionDeclaration
	{
		[NonSerialized]
		private CyviRel.VAF.Configuration.MFIdentifier property;

		[DataMember(Name = "term")]
		public string Term { get; set; }

		/// <summary>The property definition as configured (ID, alias or GUID).</summary>
		[DataMember(Name = "property")]
		[CyviRel.VAF.Configuration.MFPropertyDef]
		public CyviRel.VAF.Configuration.MFIdentifier Property
		{
			get => this.property;
			set => this.property = value;
		}

		/// <summary>The property definition's ID, once the configuration is resolved against the vault; null where it names none.</summary>
		public int? PropertyDefId { get; set; }
	}

	/// <summary>What a provider is asked about: the object's values and files.</summary>
	public class MetadataRequest : MarshalByRefObject
	{
		/// <summary>The object's current values.</summary>
		public CyviRelAPI.PropertyValues ExistingMetadata { get; protected set; }
		public FileContentSourceCollection Files { get; protected set; }
		public int ObjectType { get; protected set; }
		/// <summary>The object's version; null for an object not yet created.</summary>
		public CyviRelAPI.ObjVer ObjVer { get; protected set; }
		public string CustomData { get; protected set; }
	}

	/// <summary>The host's request to a provider.</summary>
	public class HostMetadataRequest : MetadataRequest
	{
		public HostMetadataRequest(CyviRelAPI.PropertyValues propertyValues, FileContentSourceCollection files, int objectType, CyviRelAPI.ObjVer objVer, string customData)
		{
			this.ExistingMetadata = propertyValues;
			this.Files = files;
			this.ObjectType = objectType;
			this.ObjVer = objVer;
			this.CustomData = customData;
		}
	}

	/// <summary>A file whose content a provider reads.</summary>
	[Serializable]
	public abstract class FileContentSource
	{
	}

	[Serializable]
	public class FileContentSourceCollection : List<FileContentSource>
	{
	}

	/// <summary>A file on the server's disk; its text is extracted through the server.</summary>
	[Serializable]
	public class FileContentSourceOnDisk : FileContentSource
	{
		public FileContentSourceOnDisk(IServerAccess serverAccess, string filePath)
		{
			this.ServerAccess = serverAccess;
			this.FilePath = filePath;
		}

		public IServerAccess ServerAccess { get; }
		public string FilePath { get; }
	}

	/// <summary>A provider's suggestions.</summary>
	[Serializable]
	public partial class MetadataResult
	{
		public List<MetadataSuggestion> Suggestions { get; set; } = new List<MetadataSuggestion>();
		/// <summary>The same request gets the same result (the host may keep it).</summary>
		public bool Cacheable { get; set; }
	}

	/// <summary>A suggestion of a type (a term of the provider's declaration) and how sure the provider is.</summary>
	[Serializable]
	public abstract partial class MetadataSuggestion
	{
		protected MetadataSuggestion()
		{
		}

		/// <param name="propertyTermName">The term (of the provider's declaration) the value is of.</param>
		/// <param name="isFact">The provider holds the value for a fact, not a guess.</param>
		/// <param name="detectionMethod">How the provider found the value.</param>
		protected MetadataSuggestion(string propertyTermName, double confidence, bool isFact, string detectionMethod)
		{
			this.Type = propertyTermName;
			this.Confidence = (float)confidence;
			this.IsFact = isFact;
			this.DetectionMethod = detectionMethod;
		}

		public string Type { get; set; }
		/// <summary>0 to 1.</summary>
		public float Confidence { get; set; }
		public bool IsFact { get; set; }
		public string DetectionMethod { get; set; }

		/// <summary>What makes two suggestions of one type the same value.</summary>
		protected abstract string ValueKey { get; }

		/// <summary>Suggestions of the same type and value are equal.</summary>
		public static IEqualityComparer<MetadataSuggestion> SuggestionValueComparer { get; } = new ValueComparer();

		private class ValueComparer : IEqualityComparer<MetadataSuggestion>
		{
			public bool Equals(MetadataSuggestion x, MetadataSuggestion y) =>
				ReferenceEquals(x, y) || x != null && y != null && x.GetType() == y.GetType() && x.Type == y.Type && x.ValueKey == y.ValueKey;

			public int GetHashCode(MetadataSuggestion obj) => (obj.Type ?? "").GetHashCode() ^ (obj.ValueKey ?? "").GetHashCode();
		}
	}

	/// <summary>A suggested text.</summary>
	[Serializable]
	public partial class TextValueMetadataSuggestion : MetadataSuggestion
	{
		public TextValueMetadataSuggestion()
		{
		}

		public TextValueMetadataSuggestion(string propertyTermName, string value, double confidence, bool isFact, string detectionMethod)
			: base(propertyTermName, confidence, isFact, detectionMethod)
		{
			this.DisplayValue = value;
		}

		public string DisplayValue { get; set; }

		protected override string ValueKey => this.DisplayValue;
	}

	/// <summary>A suggested object or value-list item of the vault.</summary>
	[Serializable]
	public partial class VaultReferenceMetadataSuggestion : MetadataSuggestion
	{
		public VaultReferenceMetadataSuggestion()
		{
		}

		public VaultReferenceMetadataSuggestion(string propertyTermName, CyviRelAPI.ObjID value, double confidence, bool isFact, string detectionMethod)
			: base(propertyTermName, confidence, isFact, detectionMethod)
		{
			this.ObjId = new ObjID { Type = value.Type, ID = value.ID };
		}

		public ObjID ObjId { get; set; }

		protected override string ValueKey => this.ObjId?.ToString();
	}

	/// <summary>Where the host keeps providers' results.</summary>
	public interface IMetadataResultCache : IDisposable
	{
		MetadataResult Get(int userId, string providerId, ObjVer objVer);

		void Set(int userId, string providerId, ObjVer objVer, MetadataResult metadataResult);

		void RemoveAll(string providerId);

		void RemoveAll();
	}

	/// <summary>The language of a text and how sure the detection is (0 to 1).</summary>
	[Serializable]
	public class LanguageDetectionResult
	{
		public LanguageDetectionResult(string language, double confidence)
		{
			this.Language = language;
			this.Confidence = confidence;
		}

		public string Language { get; }
		public double Confidence { get; }

		public static LanguageDetectionResult Unknown { get; } = new LanguageDetectionResult("", 0);
	}

	/// <summary>Values of a metadata analysis mapped to the vault's values.</summary>
	public interface IMetadataAnalysisValueMappings
	{
	}

	/// <summary>Maps a metadata analysis's results to property values of the vault.</summary>
	public interface IMetadataAnalysisResultMapper
	{
	}
}
