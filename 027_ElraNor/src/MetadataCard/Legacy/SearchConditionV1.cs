using ElraNor.MetadataCard.Schema;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy
{
	/// <summary>Describes the conditions when the metadata is shown.</summary>
	[DataContract]
	public class SearchConditionV1
	{
		/// <summary>
		/// Object type.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public string ObjectType { get; set; }

		/// <summary>
		/// Property values keyed by property.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public Dictionary<string, object> Properties { get; set; }
	}
}
