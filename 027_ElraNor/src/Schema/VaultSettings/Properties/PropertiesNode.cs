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

using ElraNor.Schema.VaultSettings.Properties.CalculatedPropertyFormat;
using ElraNor.Schema.VaultSettings.Properties.RequiredPropertiesSettings;
using ElraNor.Schema.VaultSettings.Properties.VisibleProperties;
namespace ElraNor.Schema.VaultSettings.Properties
{
	#region Node: PropertiesNode 
	/// <summary>
	/// UI node for Properties.
	/// </summary>
	[DataContract()]
	public class PropertiesNode 
	{
		#region Editors
		/// <summary>
		/// Whether empty strings are treated as an empty value (true) or not.
		/// </summary>
		[DataMember(
			Name = "treatEmptyStringsAsEmptyValues"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Properties_TreatEmptyStringsAsEmptyValues",
			DefaultValue = false,
			ShowWhen = ".parent._children{.key == 'treatEmptyStringsAsEmptyValues' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }"
		)]
		[JsonMapping("ServerJson", "$.MFServer.TreatEmptyStringsAsEmptyValues", default(JsonListMappingMode))]
		
		public bool TreatEmptyStringsAsEmptyValues { get; set; }
		/// <summary>
		/// Configuration for visible properties
		/// </summary>
		[DataMember(
			Name = "visibleProperties"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Properties_VisibleProperties"
		)]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public VisiblePropertiesNode VisibleProperties { get; set; }
		/// <summary>
		/// Required properties settings.
		/// </summary>
		[DataMember(
			Name = "requiredpropertiessettings"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Properties_RequiredProperties"
		)]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.VaultAdmin )]
		public RequiredPropertiesNode RequiredPropertiesSettings { get; set; }
		/// <summary>
		/// Calculated property format settings
		/// </summary>
		[DataMember(
			Name = "calculatedPropertyFormat"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Properties_CalculatedPropertyFormat",
			DefaultValue = false
		)]
		public CalculatedPropertyFormatNode CalculatedPropertyFormat { get; set; }
		#endregion
	}
	#endregion
}
