/*
 * Holds the optional SELECT settings that the configuration editor shows and that are serialized
 * through data contracts under short JSON names. Every member is optional, and because
 * EmitDefaultValue is false, a member still at its default (false, null, 0 or DateTime.MinValue)
 * is left out of the serialized form. The ShowWhen expressions tie the delta-related settings to
 * the selectDelta member, so they appear only once a Delta SELECT statement has a value.
 */
using CyviRel.Extensibility.Framework.ExternalObjectTypes;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using System;
using System.Runtime.Serialization;

namespace CyviRel.EOT.OleDb
{
	/// <summary>
	/// The editor attribute exposes the class to the JSON configuration editor, while DataContract
	/// limits serialization to the members that carry DataMember.
	/// </summary>
	[JsonConfEditorAttribute()]
	[DataContract]
	public class OptionalSelect
	{
		#region Use Batched Refresh parameter
		/// <summary>
		/// Off by default; the help text requires the Delta SELECT and SELECT Deleted statements to
		/// be defined whenever this is turned on.
		/// </summary>
		[DataMember( Name = "useBatched", IsRequired = false, EmitDefaultValue = false )]
		[JsonConfEditor(
			Label = "Use Batched Refresh",
			HelpText = "If this is set to \"Yes\", M-Files Server reads records in batches.\nIf you enable this setting, you must also define the Delta SELECT and SELECT Deleted statements.",
			IsRequired = false,
			DefaultValue = false
		)]
		[BatchedRefreshCapability]
		public bool UseBatchedRefresh { get; set; } = false;
		#endregion

		#region SELECT One parameter
		/// <summary>
		/// MaxLength caps the statement at 3000 characters, and the Security attribute lets only
		/// system administrators change it, the same rules the other statements here follow.
		/// </summary>
		[DataMember( Name = "selectOne", IsRequired = false, EmitDefaultValue = false )]
		[MultilineTextEditor(
			Label = "SELECT One Statement",
			HelpText = "An optional SELECT statement that can be used to retrieve a single record from the external database.\n\nExamples of SELECT One statements:\nSELECT CustomerNumber, CustomerName FROM Customers WHERE ID = ?",
			IsRequired = false,
			MaxLength = 3000 )]
		[Security( ChangeBy = SecurityAttribute.UserLevel.SystemAdmin )]
		public string SelectOneStatement { get; set; }
		#endregion

		#region SELECT Delta parameters
		/// <summary>
		/// This value drives the ShowWhen conditions on the settings below it: while the statement
		/// is empty or missing, those settings stay hidden.
		/// </summary>
		[DataMember( Name = "selectDelta", IsRequired = false, EmitDefaultValue = false )]
		[MultilineTextEditor(
			Label = "Delta SELECT Statement",
			HelpText = "An optional SELECT statement that can be used to retrieve those records from the external database that have been edited after the last refresh time.",
			IsRequired = false,
			MaxLength = 3000 )]
		[Security( ChangeBy = SecurityAttribute.UserLevel.SystemAdmin )]
		public string SelectDeltaStatement { get; set; }

		/// <summary>
		/// Lets the delta statement stay stored while being switched off; since EmitDefaultValue is
		/// false, the default false is not written out.
		/// </summary>
		[DataMember( Name = "disableDelta", IsRequired = false, EmitDefaultValue = false )]
		[JsonConfEditor(
			Label = "Disable Selecting Delta and Deleted",
			HelpText = "If this is set to \"Yes\", the Delta SELECT and SELECT Deleted statements are disabled.\nYou can enable this setting temporarily to retrieve all records from the external database instead of only the edited records.",
			IsRequired = false,
			DefaultValue = false,
			ShowWhen = ".parent._children{ .key == 'selectDelta' && .value }"
		)]
		[Security( ChangeBy = SecurityAttribute.UserLevel.SystemAdmin )]
		public bool DisableDeltaSelect { get; set; } = false;

		/// <summary>
		/// Per the help text, the statement's single ? parameter receives the last refresh time,
		/// the same value the Delta SELECT uses.
		/// </summary>
		[DataMember( Name = "selectDeleted", IsRequired = false, EmitDefaultValue = false )]
		[MultilineTextEditor(
			Label = "SELECT Deleted Statement",
			HelpText = "An optional SELECT statement that can be used to retrieve IDs of records that have been deleted.\nThe statement must specify a parameter (?). M-Files Server sets its value to the last refresh time (same as used with the Delta SELECT statement).",
			IsRequired = false,
			ShowWhen = ".parent._children{ .key == 'selectDelta' && .value }",
			MaxLength = 3000 )]
		[Security( ChangeBy = SecurityAttribute.UserLevel.SystemAdmin )]
		public string SelectDeletedStatement { get; set; }

		/// <summary>
		/// Worked example from the help text: a last refresh at 10:00 with a margin of 600 seconds
		/// moves the cutoff back to 9:50.
		/// </summary>
		[DataMember( Name = "safetyMargin", IsRequired = false, EmitDefaultValue = false )]
		[JsonConfEditor(
			Label = "Safety Margin",
			HelpText = "Specifies, in seconds, the safety margin of the refresh timestamp for the Delta SELECT and SELECT Deleted statements.\n\nFor example, if the last refresh time is 10:00, and the safety margin is 10 minutes (600 seconds), the Delta SELECT statement retrieves records that have been edited after 9:50.",
			IsRequired = false,
			ShowWhen = ".parent._children{ .key == 'selectDelta' && .value }",
			DefaultValue = 0 )]
		[Security( ChangeBy = SecurityAttribute.UserLevel.SystemAdmin )]
		public int SafetyMargin { get; set; } = 0;

		/// <summary>
		/// TimeZoneGenerator fills the options editor with the system's time zones; the stored
		/// value is the zone ID, with "UTC" as the default.
		/// </summary>
		[DataMember( Name = "timeZone", IsRequired = false, EmitDefaultValue = false )]
		[JsonConfEditor(
			TypeEditor = "options",
			Label = "Time Zone of Refresh Times",
			HelpText = "Specifies the time zone of the refresh timestamps.\nThe Delta SELECT and SELECT Deleted statements get timestamps in this time zone.",
			IsRequired = false,
			DefaultValue = "UTC",
			ShowWhen = ".parent._children{ .key == 'selectDelta' && .value }" )]
		[Security( ChangeBy = SecurityAttribute.UserLevel.SystemAdmin )]
		[TimeZoneGenerator]
		public string TimeZone { get; set; } = "UTC";

		/// <summary>
		/// Defaults to DateTime.MinValue so that it falls before any timestamp the server supplies;
		/// a changed value must likewise stay earlier than all of those.
		/// </summary>
		[DataMember( Name = "undefinedTime", IsRequired = false, EmitDefaultValue = false )]
		[JsonConfEditor(
			TypeEditor = "timestamp",
			Label = "Undefined Refresh Time",
			HelpText = "Specifies the refresh timestamp for the SELECT Deleted statement when the timestamp is not gotten from the server.\nIf you change this value, make sure that you set it to an earlier date than all the timestamps from the server have.",
			IsRequired = false,
			ShowWhen = ".parent._children{ .key == 'selectDelta' && .value }" )
		]
		[BatchedRefreshCapability]
		public DateTime UndefinedTime { get; set; } = DateTime.MinValue;
		#endregion // SELECT Delta and SELECT Deleted
	}
}
