/*
 * Selects between a separate message and a digest message. SeparateMessage is 0, so it is the
 * default(T) value of a field that was never assigned.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Common;
using Newtonsoft.Json;

namespace ElraNor.Schema.VaultSettings.Replication.AutomaticConflictResolution.Notifications
{
	public enum MessageDeliveryType
	{
		[JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Replication_AutomaticConflictResolution_MessageDeliveryType_1")]
		SeparateMessage = 0,
		[JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Replication_AutomaticConflictResolution_MessageDeliveryType_2")]
		DigestMessage = 1,
	}
}
