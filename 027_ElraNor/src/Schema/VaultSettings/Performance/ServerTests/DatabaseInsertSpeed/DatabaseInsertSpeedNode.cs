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
