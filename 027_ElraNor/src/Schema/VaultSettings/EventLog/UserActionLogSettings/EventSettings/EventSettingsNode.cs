/*
 * Gathers the four per-event user action log nodes under one parent. It has no mappings of its
 * own, since each child maps its flag into client JSON under $.Logging.UserActionLogSettings. A
 * null child is omitted from the output.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using System.Runtime.Serialization;
using ElraNor.Schema.VaultSettings.EventLog.UserActionLogSettings.MetadataCardOpened;
using ElraNor.Schema.VaultSettings.EventLog.UserActionLogSettings.GetListing;
using ElraNor.Schema.VaultSettings.EventLog.UserActionLogSettings.DataExported;
using ElraNor.Schema.VaultSettings.EventLog.UserActionLogSettings.GetListingFromServer;

namespace ElraNor.Schema.VaultSettings.EventLog.UserActionLogSettings.EventSettings
{
	[DataContract]
	public class EventSettingsNode
	{
		/// <summary>
		/// Every member here has Order 1, so data contract ordering falls back to ordinal name
		/// order: dataExportedSettings, getListingFromServerSettings ('F' before 'S'),
		/// getListingSettings, metadataCardOpenedSettings.
		/// </summary>
		[DataMember( Name = "metadataCardOpenedSettings", EmitDefaultValue = false, Order = 1 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLog_UserActionLogSettings_MetadataCardOpened" )]		
		public UserActionLogSettings.MetadataCardOpened.MetadataCardOpenedNode MetadataCardOpenedSettings { get; set; }

		[DataMember( Name = "getListingSettings", EmitDefaultValue = false, Order = 1 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLog_UserActionLogSettings_GetListing" )]
		public UserActionLogSettings.GetListing.GetListingNode GetListingSettings { get; set; }

		[DataMember( Name = "getListingFromServerSettings", EmitDefaultValue = false, Order = 1 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLog_UserActionLogSettings_GetListingFromServer" )]
		public UserActionLogSettings.GetListingFromServer.GetListingFromServerNode GetListingFromServerSettings { get; set; }

		/// <summary>
		/// The property is named GetDataExportedSettings but serializes as dataExportedSettings;
		/// code that reads or writes the serialized form must use the data member name.
		/// </summary>
		[DataMember( Name = "dataExportedSettings", EmitDefaultValue = false, Order = 1 )]
		[JsonConfEditor( Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "EventLog_UserActionLogSettings_DataExported" )]
		public UserActionLogSettings.DataExported.DataExportedNode GetDataExportedSettings { get; set; }
	}
}
