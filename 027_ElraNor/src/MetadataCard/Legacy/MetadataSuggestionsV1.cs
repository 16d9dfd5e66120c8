using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy
{
	/// <summary>
	/// Describes the metadata card suggestions.
	/// </summary>
	[DataContract]
	public class MetadataSuggestionsV1
	{
		#region Properties

		/// <summary><para>
		/// "[when `Show metadata suggestions` enabled using [{&quot;DataSource&quot;:&quot;&lt;JsonDataSourceType&gt;&quot;,&quot;URL&quot;:&quot;&lt;URL&gt;&quot;,&quot;Field&quot;:&quot;&lt;Field&gt;&quot;,&quot;ExactMatchURL&quot;:&quot;&lt;URL&gt;&quot;,&quot;ExactMatchField&quot;:&quot;&lt;Field&gt;&quot;}] to `text` based properties. Set `Providers` to `null` to show all available data sources.][array] (min: 0, max: unlimited)","
		/// Provider identifiers.
		/// </para></summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false, Order = 1)]
		public List<string> Providers { get; set; }

		#endregion Properties
	}
}
