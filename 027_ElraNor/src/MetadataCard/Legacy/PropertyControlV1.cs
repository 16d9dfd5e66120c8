/*
 * Describes how a property's value editor is set up. The control Type is written by
 * StringEnumConverter as the enum member's name rather than a number, and optional Parameters go
 * with it; both are left out when null.
 */
using CyviRel.VAF.Configuration;
using ElraNor.MetadataCard.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy
{
	[DataContract]
	public class PropertyControlV1
	{
		/// <summary>Current value editor mode.</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 1)]
		[JsonConverter(typeof(StringEnumConverter))]
		public MdcPropertyControl.ControlType? Type { get; set; }

		/// <summary>Parameters</summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 2)]
		public PropertyControlParametersV1 Parameters { get; set; }
	}
}
