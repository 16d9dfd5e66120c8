using Editor = CyviRel.VAF.Configuration.JsonConfEditorAttribute;
using JsonMapping = CyviRel.VAF.Configuration.JsonMapping.JsonMappingAttribute;
using JsonListMappingMode = CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode;
using MFID = CyviRel.VAF.Configuration.MFIdentifier;
using MFPropertyDef = CyviRel.VAF.Configuration.MFPropertyDefAttribute;
using Security = CyviRel.VAF.Configuration.SecurityAttribute;

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.Serialization;

using CyviRel.VAF;
using CyviRel.VAF.Configuration;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ElraNor.Schema.VaultSettings.AutomaticSemanticAlias;
using ElraNor.Schema.VaultSettings.Properties;
namespace ElraNor.Schema.VaultSettings.AutomaticSemanticAlias
{
	#region Node: AutomaticSemanticAliasNode 
	/// <summary>
	/// UI node for AutomaticSemanticAliasNode.
	/// </summary>
	[DataContract()]
	public class AutomaticSemanticAliasNode 
	{
		#region Editors
		/// <summary>
		/// Whether automatic aliases are enabled ('true' or 'false').
		/// </summary>
		[DataMember(
			Name = "enabled"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AutomaticSemanticAlias_Enabled",
			DefaultValue = true
		)]
		[JsonMapping("ServerJson", "$.MFAdmin.AutomaticSemanticAlias.Enabled", default(JsonListMappingMode))]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public bool? Enabled { get; set; }
		/// <summary>
		/// Whether Latin alphanumeric symbols should be used in automatic aliases, including 'A' through 'Z', 'a' through 'z', and '0' through '9'. The default is 'true'.
		/// </summary>
		[DataMember(
			Name = "useLatinAlphanumerics"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AutomaticSemanticAlias_UseLatinAlphanumerics",
			DefaultValue = true
		)]
		[JsonMapping("ServerJson", "$.MFAdmin.AutomaticSemanticAlias.UseLatinAlphanumerics", default(JsonListMappingMode))]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public bool? UseLatinAlphanumerics { get; set; }
		/// <summary>
		/// The string of any additional Unicode word characters that are combined with the Latin alphanumeric symbols in the automatic aliases, if the latter are enabled. The default is an empty string.
		/// </summary>
		[DataMember(
			Name = "additionalCharacters"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AutomaticSemanticAlias_AdditionalCharacters",
			DefaultValue = ""
		)]
		[JsonMapping("ServerJson", "$.MFAdmin.AutomaticSemanticAlias.AdditionalCharacters", default(JsonListMappingMode))]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public string AdditionalCharacters { get; set; }
		/// <summary>
		/// Whether the automatic aliases are divided into either pascal case ('true') or lower case where the parts are separated with dashes ('false'). The default is 'true'.
		/// </summary>
		[DataMember(
			Name = "usePascalCase"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AutomaticSemanticAlias_UsePascalCase",
			DefaultValue = true
		)]
		[JsonMapping("ServerJson", "$.MFAdmin.AutomaticSemanticAlias.UsePascalCase", default(JsonListMappingMode))]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public bool? UsePascalCase { get; set; }
		/// <summary>
		/// Whether the automatic aliases use a prefix. The default is 'true'.
		/// </summary>
		[DataMember(
			Name = "usePrefix"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AutomaticSemanticAlias_UsePrefix",
			DefaultValue = true
		)]
		[JsonMapping("ServerJson", "$.MFAdmin.AutomaticSemanticAlias.UsePrefix", default(JsonListMappingMode))]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public bool? UsePrefix { get; set; }
		/// <summary>
		/// The prefix to use for automatic aliases of user groups. The default is 'UG.'.
		/// </summary>
		[DataMember(
			Name = "userGroupPrefix"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AutomaticSemanticAlias_UserGroupPrefix",
			DefaultValue = "UG."
		)]
		[JsonMapping("ServerJson", "$.MFAdmin.AutomaticSemanticAlias.UserGroupPrefix", default(JsonListMappingMode))]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public string UserGroupPrefix { get; set; }
		/// <summary>
		/// The prefix to use for automatic aliases of object types. The default is 'OT.'.
		/// </summary>
		[DataMember(
			Name = "objectTypePrefix"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AutomaticSemanticAlias_ObjectTypePrefix",
			DefaultValue = "OT."
		)]
		[JsonMapping("ServerJson", "$.MFAdmin.AutomaticSemanticAlias.ObjectTypePrefix", default(JsonListMappingMode))]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public string ObjectTypePrefix { get; set; }
		/// <summary>
		/// The prefix to use for automatic aliases of value lists. The default is 'VL.'.
		/// </summary>
		[DataMember(
			Name = "valueListPrefix"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AutomaticSemanticAlias_ValueListPrefix",
			DefaultValue = "VL."
		)]
		[JsonMapping("ServerJson", "$.MFAdmin.AutomaticSemanticAlias.ValueListPrefix", default(JsonListMappingMode))]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public string ValueListPrefix { get; set; }
		/// <summary>
		/// The prefix to use for automatic aliases of properties. The default is 'PD.'.
		/// </summary>
		[DataMember(
			Name = "propertyPrefix"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AutomaticSemanticAlias_PropertyPrefix",
			DefaultValue = "PD."
		)]
		[JsonMapping("ServerJson", "$.MFAdmin.AutomaticSemanticAlias.PropertyPrefix", default(JsonListMappingMode))]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public string PropertyPrefix { get; set; }
		/// <summary>
		/// The prefix to use for automatic aliases of classes. The default is 'CL.'.
		/// </summary>
		[DataMember(
			Name = "classPrefix"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AutomaticSemanticAlias_ClassPrefix",
			DefaultValue = "CL."
		)]
		[JsonMapping("ServerJson", "$.MFAdmin.AutomaticSemanticAlias.ClassPrefix", default(JsonListMappingMode))]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public string ClassPrefix { get; set; }
		/// <summary>
		/// The prefix to use for automatic aliases of workflows. The default is 'WF.'.
		/// </summary>
		[DataMember(
			Name = "workflowPrefix"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AutomaticSemanticAlias_WorkflowPrefix",
			DefaultValue = "WF."
		)]
		[JsonMapping("ServerJson", "$.MFAdmin.AutomaticSemanticAlias.WorkflowPrefix", default(JsonListMappingMode))]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public string WorkflowPrefix { get; set; }
		/// <summary>
		/// The prefix to use for automatic aliases of workflow states. The default is 'WFS.'.
		/// </summary>
		[DataMember(
			Name = "workflowStatePrefix"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AutomaticSemanticAlias_WorkflowStatePrefix",
			DefaultValue = "WFS."
		)]
		[JsonMapping("ServerJson", "$.MFAdmin.AutomaticSemanticAlias.WorkflowStatePrefix", default(JsonListMappingMode))]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public string WorkflowStatePrefix { get; set; }
		/// <summary>
		/// The prefix to use for automatic aliases of named access control lists. The default is 'NACL.'.
		/// </summary>
		[DataMember(
			Name = "namedAccessControlListPrefix"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AutomaticSemanticAlias_NamedAccessControlListPrefix",
			DefaultValue = "NACL."
		)]
		[JsonMapping("ServerJson", "$.MFAdmin.AutomaticSemanticAlias.NamedAccessControlListPrefix", default(JsonListMappingMode))]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public string NamedAccessControlListPrefix { get; set; }
		/// <summary>
		/// The prefix to use for automatic aliases of external file sources. The default is 'FS.'.
		/// </summary>
		[DataMember(
			Name = "externalFileSourcePrefix"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AutomaticSemanticAlias_ExternalFileSourcePrefix",
			DefaultValue = "FS."
		)]
		[JsonMapping("ServerJson", "$.MFAdmin.AutomaticSemanticAlias.ExternalFileSourcePrefix", default(JsonListMappingMode))]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public string ExternalFileSourcePrefix { get; set; }
		/// <summary>
		/// The prefix to use for automatic aliases of external mail sources. The default is 'MS.'.
		/// </summary>
		[DataMember(
			Name = "externalMailSourcePrefix"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AutomaticSemanticAlias_ExternalMailSourcePrefix",
			DefaultValue = "MS."
		)]
		[JsonMapping("ServerJson", "$.MFAdmin.AutomaticSemanticAlias.ExternalMailSourcePrefix", default(JsonListMappingMode))]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public string ExternalMailSourcePrefix { get; set; }
		/// <summary>
		/// The prefix to use for automatic aliases of data sets. The default is 'DS.'.
		/// </summary>
		[DataMember(
			Name = "dataSetPrefix"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "AutomaticSemanticAlias_DataSetPrefix",
			DefaultValue = "DS."
		)]
		[JsonMapping("ServerJson", "$.MFAdmin.AutomaticSemanticAlias.DataSetPrefix", default(JsonListMappingMode))]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public string DataSetPrefix { get; set; }
		#endregion
	}
	#endregion
}
