/*
 * Vault verification settings: two nested nodes for error limits and repopulation, both marked
 * Administrator and using the any-value ShowWhen pattern, plus two nullable flags. The flags map
 * into $.MFServer.VerifyVault, the same server JSON object the nested nodes write their own keys
 * into.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Database.Verification
{
	[DataContract]
	public class VerificationNode
	{
		[DataMember(Name = "errors", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Verification_Errors", ShowWhen = ".parent._children{.key == 'errors' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public Database.Verification.Errors.ErrorsNode Errors {get;set;}

		[DataMember(Name = "repopulation", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Verification_Repopulation", ShowWhen = ".parent._children{.key == 'repopulation' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.Administrator)]
		public Database.Verification.Repopulation.RepopulationNode Repopulation {get;set;}

		/// <summary>
		/// Nullable, so an explicit false is written while null leaves the key out; the editor
		/// default is false.
		/// </summary>
		[DataMember(Name = "takeVaultOffline", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Verification_TakeVaultOffline", DefaultValue = false)]
		[JsonMapping(JsonFormat.ServerJson, "$.MFServer.VerifyVault.TakeVaultOffline" )]
		public bool? TakeVaultOffline {get;set;}

		/// <summary>
		/// This data member name starts with a capital letter, so in ordinal sorting of the four
		/// Order 99 members it comes first, before errors, repopulation and takeVaultOffline.
		/// </summary>
		[DataMember(Name = "SkipDataFilesInVerifyAndRepair", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Verification_SkipDataFilesInVerifyAndRepair", DefaultValue = false)]
		[JsonMapping(JsonFormat.ServerJson, "$.MFServer.VerifyVault.SkipDataFilesInVerifyAndRepair" )]
		public bool? SkipDataFilesInVerifyAndRepair {get;set;}
	}
}
