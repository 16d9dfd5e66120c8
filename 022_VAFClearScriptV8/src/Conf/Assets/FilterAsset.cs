/*
 * Holds one named filter for the configuration editor, with a free-text Description and search
 * Conditions edited in filter mode.
 */
namespace VAF.ClearScriptV8.Conf.Assets
{
	using CyviRel.VAF.Configuration;
	using CyviRel.VAF.Configuration.JsonAdaptor;
	using System.Runtime.Serialization;

	/// <summary>
	/// Description of a filter considering a <see cref="SearchConditions"/> instance
	/// </summary>
	[DataContract]
	[JsonConfEditor(NameMember = nameof(Name))]
	public class FilterAsset
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		[MultilineTextEditor]
		public string Description { get; set; }

		/// <summary>
		/// Build publishes this filter only when Name is non-blank and Conditions is non-null,
		/// storing the object unchanged.
		/// </summary>
		[DataMember]
		[JsonConfSearchConditionsJAEditor(IsFilter = true)]
		public SearchConditionsJA Conditions { get; set; }
	}
}
