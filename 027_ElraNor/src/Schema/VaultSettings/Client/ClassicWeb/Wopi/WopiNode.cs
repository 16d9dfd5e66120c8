using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Client.ClassicWeb.Wopi
{
    /// <summary>
    /// Vault Settings Manager configuration section "classicWeb_wopi".
    /// </summary>
	[DataContract()]
	public class WopiNode
	{
		/// <summary>
		/// Vault Settings Manager field "wopiEnabled".
		/// </summary>
		[DataMember(Name = "wopiEnabled", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Wopi_WopiEnabled", DefaultValue = false)]
		[JsonMapping("RegistryJson", "$.Web.WOPIEnabled")]
		public System.Nullable<System.Boolean> WopiEnabled { get; set; }


		/// <summary>
		/// Vault Settings Manager field "useInternalUriForWopi".
		/// </summary>
		[DataMember(Name = "useInternalUriForWopi", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Wopi_UseInternalUriForWopi", DefaultValue = false, HideWhen = ".parent._children{ .key == 'wopiEnabled' && .value === false }")]
		[JsonMapping("RegistryJson", "$.Web.UseInternalUrlForWOPI")]
		public System.Nullable<System.Boolean> UseInternalUriForWopi { get; set; }


		/// <summary>
		/// Vault Settings Manager field "wopiDiscovery".
		/// </summary>
		[DataMember(Name = "wopiDiscovery", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Wopi_WopiDiscovery", HideWhen = ".parent._children{ .key == 'wopiEnabled' && .value === false }")]
		[JsonMapping("RegistryJson", "$.Web.WOPIDiscovery")]
		public System.String WopiDiscovery { get; set; }


		/// <summary>
		/// Vault Settings Manager field "wopiDiscoveryURL".
		/// </summary>
		[DataMember(Name = "wopiDiscoveryURL", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Client_ClassicWeb_Wopi_WopiDiscoveryUrl", DefaultValue = "https://onenote.officeapps.live.com/hosting/discovery", HideWhen = ".parent._children{ .key == 'wopiEnabled' && .value === false }")]
		[JsonMapping("RegistryJson", "$.Web.WOPIDiscoveryURL")]
		public System.String WopiDiscoveryUrl { get; set; }

	}
}
