using System;
using System.Collections.Generic;

namespace CyviRel.Common.Types
{
	[Serializable]
	public class StringCollection : List<string>
	{
	}

	/// <summary>The server's request for metadata suggestions for an object and its files.</summary>
	[Serializable]
	public class AutomaticMetadataRequest
	{
		public int ObjectType { get; set; }
		/// <summary>The object's version; uninitialized for an object not yet created.</summary>
		public ObjVer ObjVer { get; set; }
		/// <summary>The object's property values as the user has them.</summary>
		public PropertyValueCollection PropertyValues { get; set; } = new PropertyValueCollection();
		/// <summary>The provider instances to ask; none asks all.</summary>
		public StringCollection IntelligenceServices { get; set; } = new StringCollection();
		/// <summary>Data the client passes on to the providers as it is.</summary>
		public string CustomData { get; set; }
	}

	/// <summary>A suggested value of a property.</summary>
	[Serializable]
	public class PropertyValueSuggestion
	{
		public PropertyValueSuggestion(string displayValue, PropertyValue propertyValue, float quality, bool createsNewValue, string provider)
		{
			this.DisplayValue = displayValue;
			this.PropertyDef = propertyValue.PropertyDef;
			this.Value = propertyValue.Value;
			this.Quality = quality;
			this.CreatesNewValue = createsNewValue;
			this.Provider = provider;
		}

		public string DisplayValue { get; }
		public int PropertyDef { get; }
		public TypedValue Value { get; }
		/// <summary>How sure the provider is, 0 to 1.</summary>
		public float Quality { get; }
		/// <summary>The value is a new item of the property's value list (added only when chosen).</summary>
		public bool CreatesNewValue { get; }
		/// <summary>The provider that suggested the value.</summary>
		public string Provider { get; }
	}

	[Serializable]
	public class PropertyValueSuggestionCollection : List<PropertyValueSuggestion>
	{
		public PropertyValueSuggestionCollection()
		{
		}

		public PropertyValueSuggestionCollection(IEnumerable<PropertyValueSuggestion> suggestions) : base(suggestions)
		{
		}
	}

	[Serializable]
	public class AutomaticMetadataResult
	{
		public PropertyValueSuggestionCollection PropertyValueSuggestions { get; set; } = new PropertyValueSuggestionCollection();
	}
}

namespace CyviRel.Common.Types
{
	/// <summary>The language the server detected in a text, and how sure it is (0 to 100).</summary>
	[Serializable]
	public class DetectedLanguage
	{
		public string Language { get; set; }
		public int Confidence { get; set; }
	}
}
