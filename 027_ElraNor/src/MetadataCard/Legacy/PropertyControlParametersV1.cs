using CyviRel.VAF.Configuration;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy
{
	/// <summary>
	/// Additional parameters for property controls.
	/// </summary>
	[DataContract]
	public class PropertyControlParametersV1
	{
		/// <summary>Max number of items&nbsp;*)</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 1)]
		public int? MaxNumberOfItems { get; set; }

		/// <summary>Text</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 2)]
		public string Text { get; set; }

		/// <summary>Null (empty value) Text</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 3)]
		public string NullText { get; set; }

		/// <summary>Hide null item</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 4)]
		public bool? HideNullItem { get; set; }

		/// <summary>Text for the true value</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 5)]
		public string TrueText { get; set; }

		/// <summary>Text for the false value</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 6)]
		public string FalseText { get; set; }
	}
}
