using CyviRel.VAF.Configuration;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Database.RetryBehavior.ShortWaitPeriods
{
	/// <summary>
	/// Short wait periods.
	/// </summary>
	/// <remarks>
	/// This class corresponds to object with type $schema=http://json-schema.org/draft-07/schema# at json-paths /Database/RetryBehavior/ShortWaitPeriods.
	/// </remarks>
	[DataContract]
	public class ShortWaitPeriodsNode
	{
		/// <summary>
		/// Gets or sets first wait period (in milliseconds)..
		/// </summary>
		[DataMember( Name = "first", EmitDefaultValue = false, Order = 1 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_ShortWaitPeriods_First", DefaultValue = 100 )]
		public int First { get; set; }

		/// <summary>
		/// Gets or sets second wait period (in milliseconds)..
		/// </summary>
		[DataMember( Name = "second", EmitDefaultValue = false, Order = 2 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_ShortWaitPeriods_Second", DefaultValue = 350 )]
		public int Second { get; set; }

		/// <summary>
		/// Gets or sets third wait period (in milliseconds)..
		/// </summary>
		[DataMember( Name = "third", EmitDefaultValue = false, Order = 3 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_ShortWaitPeriods_Third", DefaultValue = 750 )]
		public int Third { get; set; }

		/// <summary>
		/// Gets or sets fourth wait period (in milliseconds)..
		/// </summary>
		[DataMember( Name = "fourth", EmitDefaultValue = false, Order = 4 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_ShortWaitPeriods_Fourth", DefaultValue = 1500 )]
		public int Fourth { get; set; }

		/// <summary>
		/// Gets or sets fifth wait period (in milliseconds)..
		/// </summary>
		[DataMember( Name = "fifth", EmitDefaultValue = false, Order = 5 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_ShortWaitPeriods_Fifth", DefaultValue = 2300 )]
		public int Fifth { get; set; }
	}
}
