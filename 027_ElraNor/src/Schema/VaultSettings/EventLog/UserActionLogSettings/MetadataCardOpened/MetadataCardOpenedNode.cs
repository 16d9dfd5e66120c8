/*
 * Single nullable flag for the metadata-card-opened event, mapped in client JSON to
 * $.Logging.UserActionLogSettings.MetadataCardOpened.LogPropertyDefIDs; null leaves it out.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;
namespace ElraNor.Schema.VaultSettings.EventLog.UserActionLogSettings.MetadataCardOpened
{
	[DataContract]
	public class MetadataCardOpenedNode
	{		
		/// <summary>
		/// As a bool?, an explicit false differs from the null default and is still written; the
		/// editor default is false.
		/// </summary>
		[JsonMapping( JsonFormat.ClientJson, "$.Logging.UserActionLogSettings.MetadataCardOpened.LogPropertyDefIDs" )]
		[DataMember( Name = "logPropertyDefIDs", EmitDefaultValue = false, Order = 1 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLog_UserActionLogSettings_MetadataCardOpened_LogPropertyDefIDs", DefaultValue = false )]
		public bool? MetadataCardOpenedLogPropertyDefIDs { get; set;}

		public MetadataCardOpenedNode()
		{
		}		
	}
}
