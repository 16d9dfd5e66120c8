/*
 * Single nullable flag for logging listed objects, mapped in client JSON to
 * $.Logging.UserActionLogSettings.GetListing.LogListedObjects.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;
namespace ElraNor.Schema.VaultSettings.EventLog.UserActionLogSettings.GetListing
{
	[DataContract]
	public class GetListingNode
	{		
		/// <summary>
		/// The data member name logListedObjects is also used by GetListingFromServerNode; only the
		/// parent key in the mapping path tells the two apart.
		/// </summary>
		[JsonMapping( JsonFormat.ClientJson, "$.Logging.UserActionLogSettings.GetListing.LogListedObjects" )]
		[DataMember( Name = "logListedObjects", EmitDefaultValue = false, Order = 1 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLog_UserActionLogSettings_GetListing_LogListedObjects", DefaultValue = false )]
		public bool? GetListingLogListedObjects { get; set;}

		public GetListingNode()
		{
		}		
	}
}
