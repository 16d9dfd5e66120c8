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
namespace ElraNor.Schema.VaultSettings.Performance.ServerTests.DatabaseInsertSpeed
{
	#region Node: DatabaseInsertSpeedNode 
	/// <summary>
	/// UI node for DatabaseInsertSpeedNode.
	/// </summary>
	[DataContract()]
	public class DatabaseInsertSpeedNode 
	{
		#region Editors
		/// <summary>
		/// The measured response time in milliseconds which determines whether the test fails (if larger) or succeeds (if smaller).
		/// </summary>
		[DataMember(
			Name = "serverPerformanceMeasurementThreshold2InMillisec"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[JsonConfIntegerEditorAttribute
		( 
			Label = "$$$__Label", 
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Performance_ServerTests_DatabaseInsertSpeed_ServerPerformanceMeasurementThreshold2InMillisec",
			DefaultValue = 6000
		)]
		[JsonMapping("ServerJson", "$.MFServer.ServerPerformanceMeasurementThreshold2InMillisec", default(JsonListMappingMode))]
		
		public int? ServerPerformanceMeasurementThreshold2InMillisec { get; set; }
		#endregion
	}
	#endregion
}
