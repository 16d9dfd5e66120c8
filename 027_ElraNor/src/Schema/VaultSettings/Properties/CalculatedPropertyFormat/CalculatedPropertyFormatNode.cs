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
namespace ElraNor.Schema.VaultSettings.Properties.CalculatedPropertyFormat
{
	#region Node: CalculatedPropertyFormatNode 
	/// <summary>
	/// UI node for CalculatedPropertyFormatNode.
	/// </summary>
	[DataContract()]
	public class CalculatedPropertyFormatNode 
	{
		#region Editors
		/// <summary>
		/// The format is given in Unicode Technical Standard #35 https://unicode.org/reports/tr35/tr35-dates.html#Date_Field_Symbol_Table.
		/// </summary>
		[DataMember(
			Name = "CalculatedPropertyFormatDate"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "CalculatedPropertyFormatDate",
			DefaultValue = ""
		)]
		[JsonMapping("ServerJson", "$.MFServer.CalculatedPropertyFormatDate", default(JsonListMappingMode))]
		
		public string CalculatedPropertyFormatDate { get; set; }
		/// <summary>
		/// The format is given in Unicode Technical Standard #35 https://unicode.org/reports/tr35/tr35-dates.html#Date_Field_Symbol_Table.
		/// </summary>
		[DataMember(
			Name = "CalculatedPropertyFormatTime"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "CalculatedPropertyFormatTime",
			DefaultValue = ""
		)]
		[JsonMapping("ServerJson", "$.MFServer.CalculatedPropertyFormatTime", default(JsonListMappingMode))]
		
		public string CalculatedPropertyFormatTime { get; set; }
		#endregion
	}
	#endregion
}
