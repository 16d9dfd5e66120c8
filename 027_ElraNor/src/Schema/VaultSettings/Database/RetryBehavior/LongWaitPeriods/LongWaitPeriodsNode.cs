using CyviRel.VAF.Configuration;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Database.RetryBehavior.LongWaitPeriods
{
	/// <summary>
	/// Long wait periods.
	/// </summary>
	/// <remarks>
	/// This class corresponds to object with type $schema=http://json-schema.org/draft-07/schema# at json-paths /Database/RetryBehavior/LongWaitPeriods.
	/// </remarks>
	[DataContract]
	public class LongWaitPeriodsNode
	{
		/// <summary>
		/// Gets or sets first wait period (in milliseconds)..
		/// </summary>
		[DataMember( Name = "first", EmitDefaultValue = false, Order = 1 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_LongWaitPeriods_First", DefaultValue = 100 )]
		public int First { get; set; }

		/// <summary>
		/// Gets or sets second wait period (in milliseconds)..
		/// </summary>
		[DataMember( Name = "second", EmitDefaultValue = false, Order = 2 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_LongWaitPeriods_Second", DefaultValue = 900 )]
		public int Second { get; set; }

		/// <summary>
		/// Gets or sets third wait period (in milliseconds)..
		/// </summary>
		[DataMember( Name = "third", EmitDefaultValue = false, Order = 3 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_LongWaitPeriods_Third", DefaultValue = 2000 )]
		public int Third { get; set; }

		/// <summary>
		/// Gets or sets forth wait period (in milliseconds)..
		/// </summary>
		[DataMember( Name = "fourth", EmitDefaultValue = false, Order = 4 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_LongWaitPeriods_Fourth", DefaultValue = 5000 )]
		public int Fourth { get; set; }

		/// <summary>
		/// Gets or sets fifth wait period (in milliseconds)..
		/// </summary>
		[DataMember( Name = "fifth", EmitDefaultValue = false, Order = 5 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_LongWaitPeriods_Fifth", DefaultValue = 5000 )]
		public int Fifth { get; set; }

		/// <summary>
		/// Gets or sets sixth wait period (in milliseconds)..
		/// </summary>
		[DataMember( Name = "sixth", EmitDefaultValue = false, Order = 6 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_LongWaitPeriods_Sixth", DefaultValue = 5000 )]
		public int Sixth { get; set; }

		/// <summary>
		/// Gets or sets seventh wait period (in milliseconds)..
		/// </summary>
		[DataMember( Name = "seventh", EmitDefaultValue = false, Order = 7 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_LongWaitPeriods_Seventh", DefaultValue = 10000 )]
		public int Seventh { get; set; }

		/// <summary>
		/// Gets or sets eighth wait period (in milliseconds)..
		/// </summary>
		[DataMember( Name = "eighth", EmitDefaultValue = false, Order = 8 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_LongWaitPeriods_Eighth", DefaultValue = 10000 )]
		public int Eighth { get; set; }

		/// <summary>
		/// Gets or sets ninth wait period (in milliseconds)..
		/// </summary>
		[DataMember( Name = "ninth", EmitDefaultValue = false, Order = 9 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_LongWaitPeriods_Ninth", DefaultValue = 10000 )]
		public int Ninth { get; set; }

		/// <summary>
		/// Gets or sets tenth wait period (in milliseconds)..
		/// </summary>
		[DataMember( Name = "tenth", EmitDefaultValue = false, Order = 10 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_RetryBehavior_LongWaitPeriods_Tenth", DefaultValue = 12000 )]
		public int Tenth { get; set; }
	}
}
