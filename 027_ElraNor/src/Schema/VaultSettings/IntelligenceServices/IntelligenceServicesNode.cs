/*
 * Holds one flag for the intelligence services cache, mapped to
 * $.MFServer.IntelligenceServices.UseCache.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.IntelligenceServices
{
	[DataContract]
	public class IntelligenceServicesNode
	{
		/// <summary>
		/// The flag starts true, matching the editor default. EmitDefaultValue false omits only
		/// false, the default of bool, so true is written.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Name = "useCache", Order = 99)]
		[JsonMapping("ServerJson", "$.MFServer.IntelligenceServices.UseCache", JsonListMappingMode.None)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "IntelligenceServices_UseCache", DefaultValue = true)]
		public bool UseCache { get; set; } = true;
    }
}
