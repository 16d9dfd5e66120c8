using Editor = CyviRel.VAF.Configuration.JsonConfEditorAttribute;
using JsonMapping = CyviRel.VAF.Configuration.JsonMapping.JsonMappingAttribute;
using JsonListMappingMode = CyviRel.VAF.Configuration.JsonMapping.JsonListMappingMode;
using MFID = CyviRel.VAF.Configuration.MFIdentifier;
using Security = CyviRel.VAF.Configuration.SecurityAttribute;

using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.Serialization;

using CyviRel.VAF;
using CyviRel.VAF.Configuration;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace ElraNor.Schema.VaultSettings.Properties.VisibleProperties
{
	#region Node: VisiblePropertiesNode 
	/// <summary>
	/// UI node for VisiblePropertiesNode.
	/// </summary>
	[DataContract()]
	public class VisiblePropertiesNode 
	{
		#region Editors
		/// <summary>
		/// Enable to use visible properties
		/// </summary>
		[DataMember(
			Name = "visiblePropertiesEnabled"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Properties_VisibleProperties_Enabled",
			DefaultValue = false
		)]
		[JsonMapping("ClientJson", "$.MFClient.Properties.VisiblePropertiesEnabled", default(JsonListMappingMode))]
		
		public bool VisiblePropertiesEnabled { get; set; }
		/// <summary>
		/// Selected visible properties
		/// </summary>
		[DataMember(
			Name = "visiblePropertiesPropDefs"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[MFPropertyDef(AllowEmpty = true)]
		[Editor
		(
			Label = "$$$__Label",
			ChildName = "$$$__ChildLabel",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Properties_VisibleProperties_PropDefs",
			DefaultValue = false
		)]
		[JsonMapping("ClientJson", "$.MFClient.Properties.VisiblePropertiesPropDefs", default(JsonListMappingMode))]
		
		public List<MFID> VisiblePropertiesPropDefs { get; set; }
		#endregion
	}
	#endregion
}
