/*
 * Two-valued switch with No at 0, so a field that is never set holds default(T) and reads as No.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Common;
using Newtonsoft.Json;

namespace ElraNor.Schema.VaultSettings.Replication.AutomaticConflictResolution
{
	public enum EnabledAutomaticConflictResolution
	{
		[JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Replication_AutomaticConflictResolutionEnabled_False")]
		No = 0,
		[JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Replication_AutomaticConflictResolutionEnabled_True")]
		Yes = 1,
	}
}
