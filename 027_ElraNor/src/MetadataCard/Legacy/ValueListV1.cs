using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy
{
	/*
		"ValueList": {
			"Items": {
				"<value-display-value>": {
					"Tooltip": "<Localizable>"
				}
			}
		}
	*/
	[DataContract]
	public class ValueListV1
	{
		/// <summary><para>
		/// "Dictionary with value list item display string name as key and [value list item properties][object] as value.","
		/// "[object]"
		/// </para></summary>
		[DataMember(EmitDefaultValue = false)]
		public Dictionary<string, ValueListItemV1> Items { get; set; }
	}
}
