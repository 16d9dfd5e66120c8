using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using ElraNor.Schema.VaultSettings.Client.ClassicWeb.Controls;
using ElraNor.Schema.VaultSettings.Client.ClassicWeb.PdfViewer;
using ElraNor.Schema.VaultSettings.Client.ClassicWeb.Search;
using ElraNor.Schema.VaultSettings.Client.ClassicWeb.Sharing;
using ElraNor.Schema.VaultSettings.Client.ClassicWeb.TaskPane;
using ElraNor.Schema.VaultSettings.Client.ClassicWeb.Wopi;
using ElraNor.Schema.VaultSettings.Client.ClassicWeb.SecurityAndCors;

namespace ElraNor.Schema.VaultSettings.Client.ClassicWeb
{
    /// <summary>
    /// Vault Settings Manager configuration section "classicWeb".
    /// </summary>
	[DataContract()]
	public class ClassicWebNode
	{
		/// <summary>
		/// Vault Settings Manager field "enableVaultAccess".
		/// </summary>
		[DataMember(Name = "enableVaultAccess", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_EnableVaultAccess", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.EnableVaultAccess")]
		public System.Nullable<System.Boolean> EnableVaultAccess { get; set; }


		/// <summary>
		/// Vault Settings Manager field "sessionTimeout".
		/// </summary>
		[DataMember(Name = "sessionTimeout", EmitDefaultValue = false, Order = 99)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", Max = 1440, Min = 1, ResourceIdPrefix = "Client_ClassicWeb_SessionTimeout")]
		[JsonMapping("RegistryJson", "$.Web.SessionTimeout")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.SysAdmin)]
		public System.Nullable<System.Int32> SessionTimeout { get; set; }


		/// <summary>
		/// Vault Settings Manager field "defaultView".
		/// </summary>
		[DataMember(Name = "defaultView", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_DefaultView", DefaultValue = "/")]
		[JsonMapping("RegistryJson", "$.Web.DefaultView")]
		public System.String DefaultView { get; set; }


		/// <summary>
		/// Vault Settings Manager field "embedAuthenticationToken".
		/// </summary>
		[DataMember(Name = "embedAuthenticationToken", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_EmbedAuthenticationToken", DefaultValue = true, Hidden = true)]
		[JsonMapping("RegistryJson", "$.Web.EmbedAuthenticationToken")]
		public System.Nullable<System.Boolean> EmbedAuthenticationToken { get; set; }


		/// <summary>
		/// Vault Settings Manager field "forceUtc".
		/// </summary>
		[DataMember(Name = "forceUtc", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_ForceUtc", DefaultValue = false)]
		[JsonMapping("RegistryJson", "$.Web.ForceUTC")]
		public System.Nullable<System.Boolean> ForceUtc { get; set; }


		/// <summary>
		/// Vault Settings Manager field "layout".
		/// </summary>
		[DataMember(Name = "layout", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Layout", DefaultValue = 0)]
		[JsonMapping("RegistryJson", "$.Web.LayOut")]
		public LayoutMode Layout { get; set; }


		/// <summary>
		/// Vault Settings Manager field "openFileInTab".
		/// </summary>
		[DataMember(Name = "openFileInTab", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_OpenFileInTab", DefaultValue = false)]
		[JsonMapping("RegistryJson", "$.Web.OpenFileInTab")]
		public System.Nullable<System.Boolean> OpenFileInTab { get; set; }


		/// <summary>
		/// Vault Settings Manager field "openInTabFileFormats".
		/// </summary>
		[DataMember(Name = "openInTabFileFormats", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_OpenInTabFileFormats")]
		[JsonMapping("RegistryJson", "$.Web.OpenInTabFileFormats")]
		public System.String OpenInTabFileFormats { get; set; }


		/// <summary>
		/// Vault Settings Manager field "showFileInBrowser".
		/// </summary>
		[DataMember(Name = "showFileInBrowser", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_ShowFileInBrowser", DefaultValue = false)]
		[JsonMapping("RegistryJson", "$.Web.ShowFileInBrowser")]
		public System.Nullable<System.Boolean> ShowFileInBrowser { get; set; }


		/// <summary>
		/// Vault Settings Manager field "preventDownloadandPrint".
		/// </summary>
		[DataMember(Name = "preventDownloadandPrint", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_PreventDownloadandPrint", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.PreventDownloadandPrint")]
		public System.Nullable<System.Boolean> PreventDownloadandPrint { get; set; }


		/// <summary>
		/// Vault Settings Manager field "CookieConsentEnable".
		/// </summary>
		[DataMember(Name = "CookieConsentEnable", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_CookieConsentEnable", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.CookieConsentEnable")]
		public System.Nullable<System.Boolean> CookieConsentEnable { get; set; }


		/// <summary>
		/// Vault Settings Manager field "preventDefaultView".
		/// </summary>
		[DataMember(Name = "preventDefaultView", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_PreventDefaultView", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.PreventDefaultView")]
		public System.Nullable<System.Boolean> PreventDefaultView { get; set; }


		/// <summary>
		/// Vault Settings Manager field "refreshOnUpdate".
		/// </summary>
		[DataMember(Name = "refreshOnUpdate", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_RefreshOnUpdate", DefaultValue = false)]
		[JsonMapping("RegistryJson", "$.Web.RefreshOnUpdate")]
		public System.Nullable<System.Boolean> RefreshOnUpdate { get; set; }


		/// <summary>
		/// Vault Settings Manager field "sortByScoreColumn".
		/// </summary>
		[DataMember(Name = "sortByScoreColumn", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_SortByScoreColumn", DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.Web.SortByScoreColumn")]
		public System.Nullable<System.Boolean> SortByScoreColumn { get; set; }


		/// <summary>
		/// Vault Settings Manager field "showAllValueListItems".
		/// </summary>
		[DataMember(Name = "showAllValueListItems", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_ShowAllValueListItems", DefaultValue = false)]
		[JsonMapping("RegistryJson", "$.Web.ShowAllValueListItems")]
		public System.Nullable<System.Boolean> ShowAllValueListItems { get; set; }


		/// <summary>
		/// Vault Settings Manager field "valueListFilterMinimumLimit".
		/// </summary>
		[DataMember(Name = "valueListFilterMinimumLimit", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_ValueListFilterMinimumLimit")]
		[JsonMapping("RegistryJson", "$.Web.ValueListFilterMinimumLimit")]
		public System.String ValueListFilterMinimumLimit { get; set; }


		/// <summary>
		/// Vault Settings Manager field "enableValueListFilterByProperty".
		/// </summary>
		[DataMember(Name = "enableValueListFilterByProperty", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_EnableValueListFilterByProperty", DefaultValue = false)]
		[JsonMapping("RegistryJson", "$.Web.EnableValueListFilterByProperty")]
		public System.Nullable<System.Boolean> EnableValueListFilterByProperty { get; set; }


		/// <summary>
		/// Vault Settings Manager field "enableTelemetry".
		/// </summary>
		[DataMember(Name = "enableTelemetry", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_EnableTelemetry", Hidden = true)]
		[JsonMapping("RegistryJson", "$.Web.EnableTelemetry")]
		public System.Nullable<System.Boolean> EnableTelemetry { get; set; }


		/// <summary>
		/// Vault Settings Manager field "controls".
		/// </summary>
		[DataMember(Name = "controls", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Controls")]
		public ControlsNode Controls { get; set; }


		/// <summary>
		/// Vault Settings Manager field "pdfViewer".
		/// </summary>
		[DataMember(Name = "pdfViewer", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_PdfViewer")]
		public PdfViewerNode PdfViewer { get; set; }


		/// <summary>
		/// Vault Settings Manager field "search".
		/// </summary>
		[DataMember(Name = "search", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Search")]
		public SearchNode Search { get; set; }


		/// <summary>
		/// Vault Settings Manager field "sharing".
		/// </summary>
		[DataMember(Name = "sharing", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Sharing")]
		public SharingNode Sharing { get; set; }


		/// <summary>
		/// Vault Settings Manager field "taskPane".
		/// </summary>
		[DataMember(Name = "taskPane", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_TaskPane")]
		public TaskPaneNode TaskPane { get; set; }


		/// <summary>
		/// Vault Settings Manager field "wopi".
		/// </summary>
		[DataMember(Name = "wopi", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Wopi")]
		public WopiNode Wopi { get; set; }


		/// <summary>
		/// Vault Settings Manager field "SecurityAndCors".
		/// </summary>
		[DataMember(Name = "SecurityAndCors", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_SecurityAndCors")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.SysAdmin)]
		public SecurityAndCorsNode SecurityAndCors { get; set; }

	}
}
