using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy.Theme
{
	/// <summary>
	/// The JSON key for the edit colour is "BackgroundColor:Edit", not the property name.
	/// </summary>
	[DataContract]
	public class RibbonV1
	{
		/// <summary>
		/// Background Color of the ribbon when the user is editing the object.
		/// </summary>
		[DataMember(Name = "BackgroundColor:Edit", EmitDefaultValue = false, IsRequired = false, Order = 1)]
		public string BackgroundColorEdit { get; set; }

		/// <summary>Background Color</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 2)]
		public string BackgroundColor { get; set; }
	}
}
