/*
 * Groups an instance's human-review settings: an enabled flag, and a property lookup whose
 * ShowWhen condition depends on that flag. The data type is fixed to multi-select lookup and kept
 * out of JSON.
 */
using System;
using System.Runtime.Serialization;

using CyviRel.AIVaultAppFramework.Configuration.PropertyAndValueDtos;
using CyviRel.BatchProcessor.Configuration;
using CyviRel.VAF.Configuration;

using Newtonsoft.Json;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Configuration
{
	[Serializable]
	[DataContract]
	[JsonConfEditor]
	public class HumanInTheLoopConfiguration
	{
		/// <summary>
		/// Whether a human review of the values set by the service is required.
		/// </summary>
		[DataMember(Name = "hilEnabled", Order = 1)]
		[JsonConfEditor(Label = "Enabled", DefaultValue = false, HelpText = "Indicates if a human review of the values set up by Aino Metadata Agent at Scale is required.")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		public bool HilEnabled { get; set; } = false;

		/// <summary>
		/// This is hardcoded to multi-select lookup
		/// </summary>
		[JsonIgnore]
		[MFSkip]
		public ConfigurableGalreNixType PropertyDatatype { get; set; } = CyviRel.BatchProcessor.Configuration.ConfigurableGalreNixType.MultiSelectLookup;

		/// <summary>
		/// Label constants for the lookup editor, declared as constants because attribute arguments
		/// must be compile-time constants.
		/// </summary>
		private const string PropertyDetailLabel = "Property Detail";
		private const string PropertyDetailsLabel = "Property Details";

		/// <summary>
		/// Omitted from serialized output when null, because EmitDefaultValue is false. The
		/// ShowWhen expression refers to hilEnabled being true, and Order 3 places this member
		/// after hilEnabled's Order 1.
		/// </summary>
		[Security(ChangeBy = SecurityAttribute.UserLevel.MFSystemAdmin)]
		[DataMember(Name = "propertyDefinitionFilterLookup", EmitDefaultValue = false, Order = 3)]
		[JsonConfEditor(
			Label = PropertyDetailsLabel,
			ChildName = PropertyDetailLabel,
			HelpText = "Allows filtering by property definition and, optionally, by property definition value.",
			IsRequired = false,
			ShowWhen = ".parent._children{ (.key == 'hilEnabled' && .value == true )}")]
		public PropertyAndValueLookup HilProperty { get; set; } = new PropertyAndValueLookup();
	}
}
