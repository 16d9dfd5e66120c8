/*
 * Single nullable flag for logging exported objects, mapped in client JSON to
 * $.Logging.UserActionLogSettings.DataExported.LogExportedObjects; null keeps it out of the
 * serialized node.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;
namespace ElraNor.Schema.VaultSettings.EventLog.UserActionLogSettings.DataExported
{
	[DataContract]
	public class DataExportedNode
	{		
		[JsonMapping( JsonFormat.ClientJson, "$.Logging.UserActionLogSettings.DataExported.LogExportedObjects" )]
		[DataMember( Name = "logExportedObjects", EmitDefaultValue = false, Order = 1 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLog_UserActionLogSettings_DataExported_LogExportedObjects", DefaultValue = false )]
		public bool? DataExportedLogExportedObjects { get; set;}

		/// <summary>
		/// This explicit parameterless constructor does nothing beyond what the implicit one would.
		/// </summary>
		public DataExportedNode()
		{
		}		
	}
}
