/*
 * Theme settings for the property list: a description field style and a related-object link
 * setting, each an optional nested object omitted when null.
 */
using System;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy.Theme
{
	[DataContract]
	public class PropertiesV1
	{
		/// <summary>Description Field</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 1)]
		public DescriptionFieldV1 DescriptionField { get; set; }

		/// <summary>Related Object Link</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 2)]
		public RelObjectLinkV1 RelatedObjectLink { get; set; }
	}
}
