/*
 * Top-level user action log settings: an enabled flag mapped to $.Logging.UserActionLogEnabled in
 * client JSON and the per-event settings node, both marked ChangeBy Administrator. A separate
 * empty class sits alongside.
 */
using CyviRel.VAF;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;
using System.ComponentModel;
using ElraNor.Schema.VaultSettings.EventLog.UserActionLogSettings.EventSettings;
namespace ElraNor.Schema.VaultSettings.EventLog.UserActionLogSettings
{
	/// <summary>
	/// Has no members and no DataContract attribute, only a public parameterless constructor.
	/// </summary>
	public class UserActionLogNodeEmpty
	{
		public UserActionLogNodeEmpty()
		{
		}
	}
	[DataContract]
	public class UserActionLogNode
	{
		[JsonMapping( JsonFormat.ClientJson, "$.Logging.UserActionLogEnabled" )]
		[DataMember( Name = "userActionLogEnabled", Order = 100, EmitDefaultValue = false )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLog_UserActionLogEnabled", DefaultValue = false )]
		[Security( ChangeBy = SecurityAttribute.UserLevel.Administrator )]
		public bool? UserActionLogEnabled { get; set;}

		/// <summary>
		/// Orders 100 and 101 keep the flag ahead of the event settings. ShowWhen here requires the
		/// sibling userActionLogEnabled to be strictly true, so a null or false flag does not
		/// satisfy it, unlike the any-value conditions in other nodes.
		/// </summary>
		[DataMember( Name = "userActionLogEventSettings", Order = 101, EmitDefaultValue = false )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLog_UserActionLogEventSettings", ShowWhen = ".parent._children{ .key === 'userActionLogEnabled' && .value === true }" )]
		[Security( ChangeBy = SecurityAttribute.UserLevel.Administrator )]
		public EventSettingsNode EventSettingsNode { get; set;}

		public UserActionLogNode()
		{
		}	
	}


}
