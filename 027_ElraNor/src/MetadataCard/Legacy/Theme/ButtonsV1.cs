using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy.Theme
{
	/// <summary>
	/// The hover colour is stored under the JSON key "BackgroundColor:Hover".
	/// </summary>
	[DataContract]
	public class ButtonsV1
	{
		/// <summary>Background Color</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 1)]
		public string BackgroundColor { get; set; }

		/// <summary>
		/// "Background color of a button, when mouse pointer is over the button. Applies only when the button has filled background.",
		/// </summary>
		[DataMember(Name = "BackgroundColor:Hover", EmitDefaultValue = false, IsRequired = false, Order = 2)]
		public string BackgroundColorHover { get; set; }
	}
}
