/*
 * Three nullable integer limits for vault verification error reporting, each mapped to a key under
 * $.MFServer.VerifyVault in server JSON; null leaves a limit out entirely.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Database.Verification.Errors
{
	[DataContract]
	public class ErrorsNode
	{
		/// <summary>
		/// All three share Order 99, so data contract ordering sorts them by ordinal name:
		/// maxNumberOfObjectVersionsForError, then maxNumberOfObjectsForError ('V' sorts before
		/// 's'), then this one, whatever the declaration order.
		/// </summary>
		[DataMember(Name = "maxNumberOfPhysicalDataFileVersionsForError", EmitDefaultValue = false, Order = 99)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Verification_Errors_MaxNumberOfPhysicalDataFileVersionsForError", DefaultValue = 1000)]
		[JsonMapping(JsonFormat.ServerJson, "$.MFServer.VerifyVault.MaxNumberOfPhysicalDataFileVersionsForError" )]
		public int? MaxNumberOfPhysicalDataFileVersionsForError {get;set;}

		[DataMember(Name = "maxNumberOfObjectVersionsForError", EmitDefaultValue = false, Order = 99)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Verification_Errors_MaxNumberOfObjectVersionsForError", DefaultValue = 100)]
		[JsonMapping(JsonFormat.ServerJson, "$.MFServer.VerifyVault.MaxNumberOfObjectVersionsForError" )]
		public int? MaxNumberOfObjectVersionsForError {get;set;}

		/// <summary>
		/// Editor defaults step down from 1000 to 100 to 50 across the three limits; nothing here
		/// checks one limit against another.
		/// </summary>
		[DataMember(Name = "maxNumberOfObjectsForError", EmitDefaultValue = false, Order = 99)]
		[JsonConfIntegerEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Database_Verification_Errors_MaxNumberOfObjectsForError", DefaultValue = 50)]
		[JsonMapping(JsonFormat.ServerJson, "$.MFServer.VerifyVault.MaxNumberOfObjectsForError" )]
		public int? MaxNumberOfObjectsForError {get;set;}
	}
}
