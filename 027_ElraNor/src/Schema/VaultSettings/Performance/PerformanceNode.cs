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

using ElraNor.Schema.VaultSettings.Performance.ServerTests;
using ElraNor.Schema.VaultSettings.Performance.Telemetry;
namespace ElraNor.Schema.VaultSettings.Performance
{
	#region Node: PerformanceNode 
	/// <summary>
	/// UI node for Performance.
	/// </summary>
	[DataContract()]
	public class PerformanceNode 
	{
		#region Editors
		/// <summary>
		/// Server performance settings
		/// </summary>
		[DataMember(
			Name = "serverTests"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Performance_ServerTests"
		)]
		
		public ServerTestsNode ServerTests { get; set; }
		/// <summary>
		/// Configuration settings for telemetry.
		/// </summary>
		[DataMember(
			Name = "telemetry"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Performance_Telemetry",
			ShowWhen = ".parent._children{.key == 'telemetry' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }"
		)]
		
		[Security( ChangeBy = SecurityAttribute.UserLevel.SystemAdmin )]
		[Feature("MFServerTelemetryPOC")]
		public TelemetryNode Telemetry { get; set; }
		#endregion
	}
	#endregion
}
