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
