/*
 * Single nullable flag for logging objects listed from the server, mapped in client JSON to
 * $.Logging.UserActionLogSettings.GetListingFromServer.LogListedObjects.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;
namespace ElraNor.Schema.VaultSettings.EventLog.UserActionLogSettings.GetListingFromServer
{
	[DataContract]
	public class GetListingFromServerNode
	{		
		/// <summary>
		/// The property name is spelled Objets, while the data member and mapping keys spell
		/// Objects; code must refer to the property by the name as written.
		/// </summary>
		[JsonMapping( JsonFormat.ClientJson, "$.Logging.UserActionLogSettings.GetListingFromServer.LogListedObjects" )]
		[DataMember( Name = "logListedObjects", EmitDefaultValue = false, Order = 1 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLog_UserActionLogSettings_GetListingFromServer_LogListedObjects", DefaultValue = false )]
		public bool? GetListingFromServerLogListedObjets { get; set;}

		public GetListingFromServerNode()
		{
		}		
	}
}
