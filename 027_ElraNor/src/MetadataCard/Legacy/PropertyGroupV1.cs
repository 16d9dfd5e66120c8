using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ElraNor.MetadataCard.Legacy
{
	/// <summary>[{"Title":"&lt;Localizable&gt;","IsCollapsible":"&lt;Boolean&gt;","IsCollapsedByDefault":"&lt;Boolean&gt;","Priority":"&lt;Number&gt;","HasHeader":"&lt;Boolean&gt;","IsHidden":"&lt;Boolean&gt;","IsReadOnly":"&lt;Boolean&gt;","IsDefault":"&lt;Boolean&gt;","Tooltip":"&lt;Localizable&gt;"}] is added to the group.</summary>
	[DataContract]
	public class PropertyGroupV1
	{
		/// <summary>
		/// "&lt;Localizable&gt; Title of the group.",
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public ContentOrTranslationsV1 Title { get; set; }

		/// <summary>
		/// "&lt;Boolean&gt; Set to `true` to make the group collapsible.",
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public bool? IsCollapsible { get; set; }

		/// <summary><para>
		/// "&lt;Boolean&gt; Set to `true` to collapse the group by default.",
		/// _NOTE: Group is always expanded if it&#39;s members match the current type, even if this property is `true`._
		/// </para></summary>
		[DataMember(EmitDefaultValue = false)]
		public bool? IsCollapsedByDefault { get; set; }

		/// <summary>"&lt;Number&gt; Items are sorted by priority."</summary>
		[DataMember(EmitDefaultValue = false)]
		public int? Priority { get; set; }

		/// <summary>&lt;Boolean&gt; Set to `false` if the group should not have a header.&nbsp;*)</summary>
		[DataMember(IsRequired = false, Order = 6, EmitDefaultValue = false)]
		public bool? HasHeader { get; set; }

		/// <summary>"&lt;Boolean&gt; All the items are hidden."</summary>
		[DataMember(EmitDefaultValue = false)]
		public bool? IsHidden { get; set; }

		/// <summary>"&lt;Boolean&gt; The items of the group will be locked for editing."</summary>
		[DataMember(EmitDefaultValue = false)]
		public bool? IsReadOnly { get; set; }

		/// <summary><para>
		/// "&lt;Boolean&gt; Set to `true` to make sure the group is shown.![Show Always.png](../images/Show Always.png)_Metadata properties are always in a group. By default, the first group is hidden when no properties are in it. Add the default group in the configuration and set this setting to `true`, to make it visible._" 
		/// </para></summary>
		[DataMember(EmitDefaultValue = false)]
		public bool? IsDefault { get; set; }

		/// <summary>
		/// "&lt;Localizable&gt; Text that is shown to the user when the users keeps the pointer on the item.",
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public ContentOrTranslationsV1 Tooltip { get; set; }
	}
}
