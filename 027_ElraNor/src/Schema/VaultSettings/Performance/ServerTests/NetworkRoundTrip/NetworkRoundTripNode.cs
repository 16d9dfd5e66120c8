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
