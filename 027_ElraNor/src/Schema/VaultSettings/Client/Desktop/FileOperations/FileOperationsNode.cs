/*
 * Declares the desktop file-operation settings as a data contract of six single values and two
 * string lists, each carrying editor metadata and a JSON path into a mapping target. Most map
 * under $.MFShell in RegistryJson, one under $.Common.InsertedProperties, and one goes to
 * ClientJson instead. Every member shares Order 99, so Order does not set them apart. With
 * EmitDefaultValue false, a null flag is omitted, while an explicit false is still written.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client.Desktop.FileOperations
{
	[DataContract]
	public class FileOperationsNode
	{

		/// <summary>
		/// The mapped path spells IDView in capitals while the property and data key use IdView.
		/// The path is a literal string, so renaming the property does not change it.
		/// </summary>
		[DataMember(Name = "alwaysTransferFromIdView", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_FileOperations_AlwaysTransferFromIdView",
            DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.MFShell.AlwaysTransferFromIDView")]
		public bool? AlwaysTransferFromIdView { get; set; }


		[DataMember(Name = "openingFilesFromIdViewFeatureOn", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_FileOperations_OpeningFilesFromIdViewFeatureOn",
            DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.MFShell.OpeningFilesFromIDViewFeatureOn")]
		public bool? OpeningFilesFromIdViewFeatureOn { get; set; }


		/// <summary>
		/// Unlike the two IdView flags above, this one has an editor default of false.
		/// </summary>
		[DataMember(Name = "openingFilesFromTraditionalFoldersFeatureOn", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_FileOperations_OpeningFilesFromTraditionalFoldersFeatureOn",
            DefaultValue = false)]
		[JsonMapping("RegistryJson", "$.MFShell.OpeningFilesFromTraditionalFoldersFeatureOn")]
		public bool? OpeningFilesFromTraditionalFoldersFeatureOn { get; set; }


		[DataMember(Name = "openFilesFromIdViewUseDefaultExcludedProcesses", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_FileOperations_OpenFilesFromIdViewUseDefaultExcludedProcesses",
            DefaultValue = true)]
		[JsonMapping("RegistryJson", "$.MFShell.OpenFilesFromIdViewUseDefaultExcludedProcesses")]
		public bool? OpenFilesFromIdViewUseDefaultExcludedProcesses { get; set; }


		/// <summary>
		/// Non-nullable enum: with EmitDefaultValue false, its zero value is not serialized, so an
		/// unset value and an explicit zero give the same output. Its path sits under
		/// $.Common.InsertedProperties rather than $.MFShell.
		/// </summary>
		[DataMember(Name = "promptForUpdatingPropertiesIfReadOnly", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_FileOperations_PromptForUpdatingPropertiesIfReadOnly",
            DefaultValue = PropertiesUpdatePromptMode.Disabled)]
		[JsonMapping("RegistryJson", "$.Common.InsertedProperties.PromptForUpdatingPropertiesIfReadOnly")]
		public PropertiesUpdatePromptMode PromptForUpdatingPropertiesIfReadOnly { get; set; }


		/// <summary>
		/// The only member here mapped to ClientJson, under $.MFClient.Common. Its data key keeps
		/// the capital IDs, unlike the Id spelling in sibling keys.
		/// </summary>
		[DataMember(Name = "includeIDsInNamesInIDView", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_FileOperations_IncludeIDsInNamesInIDView",
            DefaultValue = true)]
		[JsonMapping("ClientJson", "$.MFClient.Common.IncludeIDsInNamesInIDView")]
		public bool? IncludeIDsInNamesInIDView { get; set; }


		/// <summary>
		/// A constructed instance starts with an empty list, not null, and the private setter means
		/// outside code fills this list in place instead of replacing it.
		/// </summary>
		[DataMember(Name = "extensionsOpenedFromCurrentFolder", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			ChildName = "$$$__ChildLabel",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_FileOperations_ExtensionsOpenedFromCurrentFolder")]
		[JsonMapping("RegistryJson", "$.MFShell.ExtensionsOpenedFromCurrentFolder")]
		public List<string> ExtensionsOpenedFromCurrentFolder { get; private set; } = new List<string>();


		/// <summary>
		/// Same list pattern as the extensions above, with a ChildName label for its entries.
		/// </summary>
		[DataMember(Name = "openFilesFromIdViewExcludedProcesses", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			ChildName = "$$$__ChildLabel",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Client_Desktop_FileOperations_OpenFilesFromIdViewExcludedProcesses")]
		[JsonMapping("RegistryJson", "$.MFShell.OpenFilesFromIdViewExcludedProcesses")]
		public List<string> OpenFilesFromIdViewExcludedProcesses { get; private set; } = new List<string>();
	}
}
