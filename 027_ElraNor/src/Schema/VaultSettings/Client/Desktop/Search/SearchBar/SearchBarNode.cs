using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ElraNor;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.Search.SearchBar
{
	/// <summary>
	/// Represents the SearchBarNode schema.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class SearchBarNode
	{
		/// <summary>
		/// Gets or sets the value of the AdvancedSearchHierarchyDepth property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "advancedSearchHierarchyDepth", EmitDefaultValue = false, Order = 99)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_AdvancedSearchHierarchyDepth", DefaultValue = 1)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.SearchBar.AdvancedSearchHierarchyDepth", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public int?			AdvancedSearchHierarchyDepth	{get; set;}

		/// <summary>
		/// Gets or sets the value of the DefaultSearchOptions property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "defaultSearchOptions", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_DefaultSearchOptions")]
		public ElraNor.Schema.VaultSettings.Client.Desktop.Search.SearchBar.DefaultSearchOptions.DefaultSearchOptionsNode	DefaultSearchOptions			{get; set;}

		/// <summary>
		/// Gets or sets the value of the ShowNativeControls property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "showNativeControls", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_ShowNativeControls", DefaultValue = true)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.SearchBar.ShowNativeControls", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public bool?			ShowNativeControls				{get; set;}

		/// <summary>
		/// Gets or sets the value of the ShowSearchButton property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "showSearchButton", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_ShowSearchButton", DefaultValue = true)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.SearchBar.ShowSearchButton", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public bool?			ShowSearchButton				{get; set;}

		/// <summary>
		/// Gets or sets the value of the ExplicitAnyProperty property.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "explicitAnyProperty", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_ExplicitAnyProperty", DefaultValue = false)]
		[CyviRel.VAF.Configuration.JsonMapping.JsonMapping("RegistryJson", @"$.MFShell.SearchBar.ExplicitAnyProperty", CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode.ConvertToJsonArray)]
		public bool?			ExplicitAnyProperty				{get; set;}

		/// <summary>
		/// Gets or sets the value of the UserSettings property.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Desktop_Search_SearchBar_UserSettings", Hidden = true)]
		public ElraNor.Schema.VaultSettings.Client.Desktop.Search.SearchBar.UserSettings.UserSettingsNode	UserSettings	{get; set;}
	}
}
