using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Common.Templates
{
	using Schema.VaultSettings.Client.Common.Templates.TemplateOnlyProperties;

	/// <summary>
	/// Template settings stored under Common.Templates in the client registry JSON.
	/// TemplateOnlyProperties has no JsonMapping of its own; its rules map themselves through their
	/// own Rule[*] paths. BlankTemplatesObjTypes starts as null, so code that reads it must handle
	/// null, while TemplateExtensions starts as an empty list. An unset list is left out of the
	/// output because EmitDefaultValue is false.
	/// </summary>
	[DataContract]
	public class TemplatesNode
	{
		/// <summary>
		/// A set of properties to make only visible for templates
		/// </summary>
		[DataMember(Name = "templateOnlyProperties", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_Templates_TemplateOnlyProperties")]
		public TemplateOnlyPropertiesNode TemplateOnlyProperties { get; set; } = null;

		/// <summary>
		/// A collection of object type IDs which are not shown in the Templates list.
		/// </summary>
		[DataMember(Name = "blankTemplates", EmitDefaultValue = false, Order = 99)]
		[MFObjType(AllowEmpty = true)]
		[JsonConfEditor(Label = "$$$__Label", ChildName = "$$$__ChildLabel", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_Templates_BlankTemplates")]
		[JsonMapping("RegistryJson", @"$.Common.Templates.HideBlankTemplatesObjTypes")]
		public List<MFIdentifier> BlankTemplatesObjTypes { get; set; } = null;

		/// <summary>
		/// A collection of file extensions which are regarded as templates of objects when the user creates new objects.
		/// </summary>
		[DataMember(Name = "templateExtensions", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ChildName = "$$$__ChildLabel", ResourceIdPrefix = "Client_Common_Templates_TemplateExtensions")]
		[JsonMapping("RegistryJson", @"$.Common.Templates.TemplateExtensions")]
		public List<string> TemplateExtensions { get; set; } = new List<string>();
	}
}
