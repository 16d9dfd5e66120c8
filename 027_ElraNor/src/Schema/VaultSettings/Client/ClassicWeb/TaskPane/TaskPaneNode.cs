using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client.ClassicWeb.TaskPane
{

	/// <summary>
	/// TaskPane
	///
	/// Client ClassicWeb TaskPane
	/// </summary>
	[DataContract]
	public class TaskPaneNode
	{
		/// <summary>
		/// Show Home
		///
		/// Indicates whether the Home section in the task pane should be displayed. If you specify false, the object explorer is not displayed initially.
		/// </summary>
		[DataMember(Name = "showHome", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_ShowHome", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane./", JsonListMappingMode.Standard)]
		public bool? ShowHome { get; set; }

		/// <summary>
		/// Show Recent
		///
		/// Indicates whether the Recent section in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "showRecent", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_ShowRecent", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane./V14", JsonListMappingMode.Standard)]
		public bool? ShowRecent { get; set; }

		/// <summary>
		/// Show Favorites
		///
		/// Indicates whether the Favorites section in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "showFavorites", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_ShowFavorites", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane./V15", JsonListMappingMode.Standard)]
		public bool? ShowFavorites { get; set; }

		/// <summary>
		/// Show Checked Out
		///
		/// Indicates whether the Checked Out section in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "showCheckedOut", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_ShowCheckedOut", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane./V5", JsonListMappingMode.Standard)]
		public bool? ShowCheckedOut { get; set; }

		/// <summary>
		/// Show Assigned
		///
		/// Indicates whether the Assigned section in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "showAssigned", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_ShowAssigned", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane./V9", JsonListMappingMode.Standard)]
		public bool? ShowAssigned { get; set; }

		/// <summary>
		/// Add File
		///
		/// Indicates whether the Add File item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "addFile", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_AddFile", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.AddFile", JsonListMappingMode.Standard)]
		public bool? AddFile { get; set; }

		/// <summary>
		/// Check In
		///
		/// Indicates whether the Check In item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "checkIn", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_CheckIn", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.CheckIn", JsonListMappingMode.Standard)]
		public bool? CheckIn { get; set; }

		/// <summary>
		/// Check Out
		///
		/// Indicates whether the Check Out item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "checkOut", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_CheckOut", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.CheckOut", JsonListMappingMode.Standard)]
		public bool? CheckOut { get; set; }

		/// <summary>
		/// Collection Members
		///
		/// Indicates whether the Collection Members item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "collectionMembers", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_CollectionMembers", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.CollectionMembers", JsonListMappingMode.Standard)]
		public bool? CollectionMembers { get; set; }

		/// <summary>
		/// Download File
		///
		/// Indicates whether the Download File item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "downloadFile", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_DownloadFile", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.DownloadFile", JsonListMappingMode.Standard)]
		public bool? DownloadFile { get; set; }

		/// <summary>
		/// Download Files
		///
		/// Indicates whether the Download Files item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "downloadFiles", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_DownloadFiles", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.DownloadFiles", JsonListMappingMode.Standard)]
		public bool? DownloadFiles { get; set; }

		/// <summary>
		/// History
		///
		/// Indicates whether the History item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "history", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_History", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.History", JsonListMappingMode.Standard)]
		public bool? History { get; set; }

		/// <summary>
		/// Make Copy
		///
		/// Indicates whether the Make Copy item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "makeCopy", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_MakeCopy", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.MakeCopy", JsonListMappingMode.Standard)]
		public bool? MakeCopy { get; set; }

		/// <summary>
		/// Mark Complete
		///
		/// Indicates whether the Mark Complete item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "markComplete", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_MarkComplete", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.MarkComplete", JsonListMappingMode.Standard)]
		public bool? MarkComplete { get; set; }

		/// <summary>
		/// Open File
		///
		/// Indicates whether the Open File item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "openFile", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_OpenFile", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.OpenFile", JsonListMappingMode.Standard)]
		public bool? OpenFile { get; set; }

		/// <summary>
		/// Properties
		///
		/// Indicates whether the Properties item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "properties", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_Properties", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.Properties", JsonListMappingMode.Standard)]
		public bool? Properties { get; set; }

		/// <summary>
		/// Relationships
		///
		/// Indicates whether the Relationships item in the task pane/properties window sidebar should be displayed. Has no effect if ShowSidebarOnMinimumResolution is set to false.
		/// </summary>
		[DataMember(Name = "relationships", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_Relationships", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.Relationships", JsonListMappingMode.Standard)]
		public bool? Relationships { get; set; }

		/// <summary>
		/// Replace File
		///
		/// Indicates whether the Replace File item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "replaceFile", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_ReplaceFile", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.ReplaceFile", JsonListMappingMode.Standard)]
		public bool? ReplaceFile { get; set; }

		/// <summary>
		/// Show FileTransfers
		///
		/// Indicates whether the FileTransfers item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "showFileTransfers", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_ShowFileTransfers", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.ShowFileTransfers", JsonListMappingMode.Standard)]
		public bool? ShowFileTransfers { get; set; }

		/// <summary>
		/// Show Logout
		///
		/// Indicates whether the Logout item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "showLogout", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_ShowLogout", DefaultValue = false)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.ShowLogout", JsonListMappingMode.Standard)]
		public bool? ShowLogout { get; set; }

		/// <summary>
		/// Show New
		///
		/// Indicates whether the New item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "showNew", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_ShowNew", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.ShowNew", JsonListMappingMode.Standard)]
		public bool? ShowNew { get; set; }

		/// <summary>
		/// Show Open Vault
		///
		/// Controls whether Open Vault item should be shown in the Web Access task pane.
		/// </summary>
		[DataMember(Name = "showOpenVault", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_ShowOpenVault", DefaultValue = false)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.ShowOpenVault", JsonListMappingMode.Standard)]
		public bool? ShowOpenVault { get; set; }

		/// <summary>
		/// Show Work Flow
		///
		/// Indicates whether the Work Flow item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "showWorkFlow", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_ShowWorkFlow", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.ShowWorkFlow", JsonListMappingMode.Standard)]
		public bool? ShowWorkFlow { get; set; }

		/// <summary>
		/// Subobjects
		///
		/// Indicates whether the Subobjects item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "subobjects", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_Subobjects", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.Subobjects", JsonListMappingMode.Standard)]
		public bool? Subobjects { get; set; }

		/// <summary>
		/// Undo Checkout
		///
		/// Indicates whether the Undo Checkout item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "undoCheckout", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_UndoCheckout", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.UndoCheckout", JsonListMappingMode.Standard)]
		public bool? UndoCheckout { get; set; }

		/// <summary>
		/// Workflow
		///
		/// Indicates whether the Workflow item in the task pane should be displayed.
		/// </summary>
		[DataMember(Name = "workflow", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane_Workflow", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.TaskPane.Workflow", JsonListMappingMode.Standard)]
		public bool? Workflow { get; set; }
	}

}
