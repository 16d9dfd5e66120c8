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
namespace ElraNor.Schema.VaultSettings.Performance.ServerTests.NetworkRoundTrip
{
	#region Node: NetworkRoundTripNode 
	/// <summary>
	/// UI node for NetworkRoundTripNode.
	/// </summary>
	[DataContract()]
	public class NetworkRoundTripNode 
	{
		#region Editors
		/// <summary>
		/// The measured response time in microseconds which determines whether the test fails (if larger) or succeeds (if smaller).
		/// </summary>
		[DataMember(
			Name = "serverPerformanceMeasurementThreshold1InMicrosec"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[JsonConfIntegerEditorAttribute
		( 
			Label = "$$$__Label", 
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Performance_ServerTests_NetworkRoundTrip_ServerPerformanceMeasurementThreshold1InMicrosec",
			DefaultValue = 1500
		)]
		[JsonMapping("ServerJson", "$.MFServer.ServerPerformanceMeasurementThreshold1InMicrosec", default(JsonListMappingMode))]
		
		public int? ServerPerformanceMeasurementThreshold1InMicrosec { get; set; }
		#endregion
	}
	#endregion
}
