using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy
{
	/// <summary><para>
	/// "[value list item properties][StandardValueListItem][object]"
	/// </para></summary>
	[DataContract]
	public class ValueListItemV1
	{
		/// <summary>
		/// "[localizable][<*NOT2CONF>{&quot;Content&quot;:{&quot;&lt;language&gt;&quot;:&quot;&lt;translation&gt;&quot;}}</NOT2CONF>]",
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public ContentOrTranslationsV1 Tooltip { get; set; }
	}
}
