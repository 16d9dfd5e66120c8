using Editor = MFiles.VAF.Configuration.JsonConfEditorAttribute;
using JsonMapping = MFiles.VAF.Configuration.JsonMapping.JsonMappingAttribute;
using JsonListMappingMode = MFiles.VAF.Configuration.JsonMapping.JsonListMappingMode;
using MFID = MFiles.VAF.Configuration.MFIdentifier;
using MFPropertyDef = MFiles.VAF.Configuration.MFPropertyDefAttribute;
using Security = MFiles.VAF.Configuration.SecurityAttribute;

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.Serialization;

using MFiles.VAF;
using MFiles.VAF.Configuration;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace ElraNor.Schema.VaultSettings.Properties.RequiredPropertiesSettings
{
	#region Node: RequiredPropertiesNode 
	/// <summary>
	/// UI node for RequiredPropertiesNode.
	/// </summary>
	[DataContract()]
	public class RequiredPropertiesNode 
	{
		#region Editors
		/// <summary>
		/// Allow object with empty required fields.
		/// </summary>
		[DataMember(
			Name = "allowObjectWithEmptyRequiredFields"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Properties_RequiredProperties_Enabled",
			DefaultValue = false
		)]
		[JsonMapping("ClientJson", "$.MFClient.Properties.AllowObjectWithEmptyRequiredFields", default(JsonListMappingMode))]
		
		public bool AllowObjectWithEmptyRequiredFields { get; set; }
		#endregion
	}
	#endregion
}
