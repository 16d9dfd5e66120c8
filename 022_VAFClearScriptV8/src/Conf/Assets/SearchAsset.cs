/*
 * Holds one named search whose required Conditions are edited in non-filter mode.
 */
namespace VAF.ClearScriptV8.Conf.Assets
{
	using CyviRel.VAF.Configuration;
	using CyviRel.VAF.Configuration.JsonAdaptor;
	using System.Runtime.Serialization;

	[DataContract]
	[JsonConfEditor(NameMember = nameof(Name))]
	public class SearchAsset
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		[MultilineTextEditor]
		public string Description { get; set; }

		/// <summary>
		/// Unlike filter conditions, Build converts these with ToApiObject(vault) before storing
		/// them.
		/// </summary>
		[DataMember]
		[JsonConfSearchConditionsJAEditor(IsFilter = false, IsRequired = true)]
		public SearchConditionsJA Conditions { get; set; }
	}
}
