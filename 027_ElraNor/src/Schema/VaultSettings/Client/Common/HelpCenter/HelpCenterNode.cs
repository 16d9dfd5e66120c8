/*
 * Describes the admin-only help center settings: an on/off flag and a URL, each mapped to a path
 * under Common.HelpCenter in the registry JSON and limited to admin users for both viewing and
 * changing.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Client.Common.HelpCenter
{
	[DataContract]
	public class HelpCenterNode
	{
		/// <summary>
		/// Matches a sibling whose key is helpCenterEnabled and whose value is strictly false. An
		/// unset (null) flag therefore does not hide the URL field.
		/// </summary>
		private const string JsPathHelperCenterDisabled = ".parent._children{ .key == 'helpCenterEnabled' && .value === false }";

		[DataMember(Name = "helpCenterEnabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_HelpCenter_Enabled", DefaultValue = true)]
		[JsonMapping("RegistryJson", @"$.Common.HelpCenter.Enabled")]
		[Security(ViewBy = SecurityAttribute.UserLevel.Admin, ChangeBy = SecurityAttribute.UserLevel.Admin)]
		public bool? HelpCenterEnabled { get; set; } = null;

		[DataMember(Name = "helpCenterURL", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_Common_HelpCenter_URL", HideWhen = JsPathHelperCenterDisabled, DefaultValue = "https://help.vendor.example/")]
		[JsonMapping("RegistryJson", @"$.Common.HelpCenter.URL")]
		[Security(ViewBy = SecurityAttribute.UserLevel.Admin, ChangeBy = SecurityAttribute.UserLevel.Admin)]
		public string HelpCenterUrl { get; set; }
	}
}
