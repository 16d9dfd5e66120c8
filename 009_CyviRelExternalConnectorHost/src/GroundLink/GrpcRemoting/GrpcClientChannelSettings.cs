/*
 * Holds the serializable configuration of a client channel: where and how to connect, the shared
 * secret, reconnect and keep-alive intervals, timeouts, message size limit and compression. The
 * attributes drive the configuration editor with labels, help texts, ranges, defaults, password
 * masking and admin-only edits. Settings split into significant ones, whose change requires
 * restarting the channel, and the rest, which UpdateInsignificantPropertiesFrom copies onto a
 * running channel. Clone copies both groups.
 */
using CyviRel.VAF.Configuration;
using System;
using System.Runtime.Serialization;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
	[Serializable]
	[DataContract]
	public class GrpcClientChannelSettings
	{
		[DataMember]
		[JsonConfEditor(
			Label = "$$GroundLinkClientChannel_NetworkAddress__Label",
			HelpText = "$$GroundLinkClientChannel_NetworkAddress__HelpText",
			IsRequired = true)]
		public string NetworkAddress{ get; set; }

		/// <summary>
		/// The editor limits the port to 1 through 65535. Connect reads Endpoint.Value, so a null
		/// port throws InvalidOperationException there.
		/// </summary>
		[DataMember]
		[JsonConfIntegerEditor(
			Label = "$$GroundLinkClientChannel_Endpoint__Label",
			HelpText = "$$GroundLinkClientChannel_Endpoint__HelpText",
			Min = 1,
			Max = 65535,
			IsRequired = true)]
		public int? Endpoint { get; set; }

		/// <summary>
		/// On by default. When true, Connect uses SSL credentials built from trusted root
		/// certificates; when false, it uses an insecure channel.
		/// </summary>
		[DataMember]
		[JsonConfEditor(Label = "$$GroundLinkClientChannel_Secure__Label",
			HelpText = "$$GroundLinkClientChannel_Secure__HelpText",
			DefaultValue = true)]
		public bool Secure { get; set; } = true;

		/// <summary>
		/// The mask accepts only a GUID of 8-4-4-4-12 hexadecimal digits enclosed in braces.
		/// </summary>
		[DataMember]
		[JsonConfEditor(Label = "$$GroundLinkClientChannel_VaultGuid__Label",
			HelpText = "$$GroundLinkClientChannel_VaultGuid__HelpText",
			IsRequired = true,
			RegExMask = "^\\{[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12}\\}$")]
		public string VaultGuid { get; set; }

		/// <summary>
		/// Connect sends this as a request header only when it is non-empty, and the editor treats
		/// it as a password.
		/// </summary>
		[DataMember]
		[JsonConfEditor(
			Label = "$$GroundLinkClientChannel_SharedSecret__Label",
			HelpText = "$$GroundLinkClientChannel_SharedSecret__HelpText",
			IsRequired = true)]
		[Security(IsPassword = true)]
		public string SharedSecret { get; set; }

		/// <summary>
		/// The editor range is 5 seconds to one hour, with a default of 60 seconds.
		/// </summary>
		[DataMember]
		[JsonConfIntegerEditor(Label = "$$GroundLinkClientChannel_ReconnectInterval__Label",
			HelpText = "$$GroundLinkClientChannel_ReconnectInterval__HelpText",
			Min = 5,
			Max = 60 * 60,
			DefaultValue = 60)]
		public int ReconnectIntervalSeconds { get; set; } = 60;

		[DataMember]
		[JsonConfIntegerEditor(Label = "$$GroundLinkClientChannel_KeepAlivetInterval__Label",
			HelpText = "$$GroundLinkClientChannel_KeepAlivetInterval__HelpText",
			Min = 5,
			Max = 60 * 60,
			DefaultValue = 60)]
		public int KeepAliveIntervalSeconds { get; set; } = 60;

		/// <summary>
		/// Given in seconds, since SetTimeouts multiplies these values by 1000. Only the admin user
		/// level may change it.
		/// </summary>
		[DataMember]
		[JsonConfEditor(
			 Label = "$$TimeoutSettings__Label",
			 HelpText = "$$TimeoutSettings__HelpText")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.CyviRelAdmin)]
		public TimeoutSettings Timeouts { get; set; } = new TimeoutSettings();

		/// <summary>
		/// This is not a significant property, so a new value can be copied onto a running channel
		/// without a restart.
		/// </summary>
		[DataMember]
		[JsonConfIntegerEditor(Label = "$$GroundLink_MaxMessageSize__Label",
			HelpText = "$$GroundLink_MaxMessageSize__HelpText",
			DefaultValue = 1000000,
			ShowWhen = ".parent._children{.key == 'MaxMessageSizeToSend' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.CyviRelAdmin)]
		public int MaxMessageSizeToSend { get; set; } = 1000000;

		[DataMember]
		[JsonConfIntegerEditor(Label = "$$GroundLink_ForgetServerPeriod__Label",
			HelpText = "$$GroundLink_ForgetServerPeriod__HelpText",
			Min = 1,
			DefaultValue = 120,
			ShowWhen = ".parent._children{.key == 'ForgetServerAttachmentsSeconds' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		public int ForgetServerAttachmentsSeconds { get; set; } = 120;
																																
		[DataMember]
		[JsonConfEditor(Label = "$$GroundLink_Compression__Label",
			HelpText = "$$GroundLink_Compression__HelpText",
			ShowWhen = ".parent._children{.key == 'Compression' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
		public CompressionSettings Compression { get; set; } = new CompressionSettings();

		/// <summary>
		/// Timeouts and Compression are cloned, so the copy shares no mutable parts with the
		/// original; the other members are strings or value types.
		/// </summary>
		public GrpcClientChannelSettings Clone()
		{
			return new GrpcClientChannelSettings
			{
				NetworkAddress = this.NetworkAddress,
				Endpoint = this.Endpoint,
				Secure = this.Secure,
				VaultGuid = this.VaultGuid,
				SharedSecret = this.SharedSecret,
				Timeouts = this.Timeouts?.Clone(),
				ReconnectIntervalSeconds = this.ReconnectIntervalSeconds,
				KeepAliveIntervalSeconds = this.KeepAliveIntervalSeconds,
				MaxMessageSizeToSend = this.MaxMessageSizeToSend,
				ForgetServerAttachmentsSeconds = this.ForgetServerAttachmentsSeconds,
				Compression = this.Compression?.Clone(),
			};
		}

		/// <summary>
		/// Significant properties of the current configuration are the ones that cause the channel 
		/// to be stopped (and restarted) in case they change.
		/// </summary>
		public virtual bool SignificantPropertiesEqual(GrpcClientChannelSettings settings)
		{
			if (settings == null)
				return false;

			// Address and vault GUID compare ignoring case, while the secret and the other values
			// must match exactly. So "HOST" equals "host", but a secret that differs only in case
			// counts as a change.
			return string.Equals(settings.NetworkAddress, NetworkAddress, StringComparison.OrdinalIgnoreCase) 
				&& settings.Endpoint == Endpoint
				&& settings.Secure == Secure
				&& string.Equals(settings.VaultGuid, VaultGuid, StringComparison.OrdinalIgnoreCase)
				&& settings.SharedSecret == SharedSecret;
		}

		/// <summary>
		/// If the channel is running, the insignificant properties can be set without restarting the channel
		/// </summary>
		public virtual void UpdateInsignificantPropertiesFrom(GrpcClientChannelSettings settings)
		{
			// A null argument leaves every value unchanged.
			if (settings == null)
				return;

			// A null source value sets these to null as well, rather than keeping the current
			// objects.
			Timeouts = settings.Timeouts?.Clone();
			ReconnectIntervalSeconds = settings.ReconnectIntervalSeconds;
			KeepAliveIntervalSeconds = settings.KeepAliveIntervalSeconds;
			MaxMessageSizeToSend = settings.MaxMessageSizeToSend;
			ForgetServerAttachmentsSeconds = settings.ForgetServerAttachmentsSeconds;
			Compression = settings.Compression?.Clone();
		}
	}
}
