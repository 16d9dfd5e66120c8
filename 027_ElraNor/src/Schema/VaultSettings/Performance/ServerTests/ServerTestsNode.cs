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

using ElraNor.Schema.VaultSettings.Performance.ServerTests.DatabaseInsertSpeed;
using ElraNor.Schema.VaultSettings.Performance.ServerTests.NetworkRoundTrip;
namespace ElraNor.Schema.VaultSettings.Performance.ServerTests
{
	#region Node: ServerTestsNode 
	/// <summary>
	/// UI node for ServerTestsNode.
	/// </summary>
	[DataContract()]
	public class ServerTestsNode 
	{
		#region Editors
		/// <summary>
		/// Server performance Database Insert Speed settings
		/// </summary>
		[DataMember(
			Name = "databaseInsertSpeed"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Performance_ServerTests_DatabaseInsertSpeed"
		)]
		
		public DatabaseInsertSpeedNode DatabaseInsertSpeed { get; set; }
		/// <summary>
		/// Server performance Network Round Trip settings
		/// </summary>
		[DataMember(
			Name = "networkRoundTrip"
			,EmitDefaultValue = false
			,Order = 99
		)]
		[Editor
		(
			Label = "$$$__Label",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "Performance_ServerTests_NetworkRoundTrip"
		)]
		
		public NetworkRoundTripNode NetworkRoundTrip { get; set; }
		#endregion
	}
	#endregion
}
