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
