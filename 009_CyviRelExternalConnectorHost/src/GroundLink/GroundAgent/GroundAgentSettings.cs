/*
 * Holds the ground agent's configuration, with attributes that drive the configuration editor and
 * serialization. GetConnectionSettings turns it into vault connection settings, preferring an
 * explicit CloudVault over the gRPC channel. SignificantPropertiesEqual and
 * UpdateInsignificantPropertiesFrom split the fields: Enabled, Channel and CloudVault count as
 * significant, while the rest can be copied in place from newer settings.
 */
using System;
using System.Runtime.Serialization;
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using CyviRel.VAF.Configuration;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
  [Serializable]
  [DataContract]
  public class GroundAgentSettings
  {
    [DataMember]
    [JsonConfEditor(Label = "$$GroundAgent_Enabled__Label", HelpText = "$$GroundAgent_Enabled__HelpText", DefaultValue = false)]
    public bool Enabled { get; set; }

    [DataMember]
    [Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdministrator, IsPassword = true)]
    [JsonConfEditor(Label = "$$GroundAgent_Password__Label", HelpText = "$$GroundAgent_Password__HelpText", IsRequired = true)]
    public string ConfigurationPassword { get; set; }

    [DataMember]
    [JsonConfEditor(Label = "$$GroundAgent_Channel__Label", HelpText = "$$GroundAgent_Channel__HelpText", IsRequired = true)]
    public GrpcClientChannelSettings Channel { get; set; } = new GrpcClientChannelSettings();

    [DataMember]
    [JsonConfEditor(Label = "$$GroundAgent_CloudVault__Label", HelpText = "$$GroundAgent_CloudVault__HelpText", ShowWhen = ".parent._children{.key == 'CloudVault' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
    public CyviRelConnectionConfiguration CloudVault { get; set; }

    [DataMember]
    [JsonConfEditor(Label = "$$GroundLink_TraceOptions__Label", HelpText = "$$GroundLink_TraceOptions__HelpText", Options = "{ \"updateChildrenVisibilityOnVisibilityUpdate\": true}")]
    [Security(ChangeBy = SecurityAttribute.UserLevel.Everyone)]
    public virtual GroundLinkTraceOptions TraceOptions { get; set; } = new GroundLinkTraceOptions();

    [DataMember]
    [JsonConfEditor(Label = "$$GroundLink_MsCompat__Label", HelpText = "$$GroundLink_MsCompat__HelpText")]
    [Feature("F25539_GroundLinkForServiceFabricAndMultiServer")]
    public MultiServerCompatibilitySettings MultiServerCompatibility { get; set; } = new MultiServerCompatibilitySettings();

    [DataMember]
    [JsonConfEditor(ShowWhen = ".parent._children{.key == 'Debug' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
    public virtual bool Debug { get; set; }

    public CyviRel.GroundLink.CyviRelConnectionSettings GetConnectionSettings()
    {
      // When CloudVault is set it supplies every field. Otherwise the channel is used with the
      // protocol fixed to "grpc" and Secure as the encryption flag. A missing endpoint becomes its
      // type's default value.
      CyviRel.GroundLink.CyviRelConnectionSettings settings = new CyviRel.GroundLink.CyviRelConnectionSettings();

      if (CloudVault != null)
      {
        settings.ProtocolSequence = CloudVault.ProtocolSequence;
        settings.NetworkAddress = CloudVault.NetworkAddress;
        settings.Endpoint = CloudVault.Endpoint.GetValueOrDefault();
        settings.Encrypted = CloudVault.Encrypted;
      }
      else
      {
        settings.ProtocolSequence = "grpc";
        settings.NetworkAddress = Channel.NetworkAddress;
        settings.Endpoint = Channel.Endpoint.GetValueOrDefault();
        settings.Encrypted = Channel.Secure;
      }

      return settings;
    }

    /// <summary>
    /// Nested settings are cloned, not shared, so changes to the copy leave the original untouched;
    /// optional parts that are null stay null.
    /// </summary>
    public GroundAgentSettings Clone()
    {
      return new GroundAgentSettings
      {
        Enabled = Enabled,
        ConfigurationPassword = ConfigurationPassword,
        Channel = Channel.Clone(),
        CloudVault = CloudVault?.Clone(),
        TraceOptions = TraceOptions?.Clone(),
        Debug = Debug,
        MultiServerCompatibility = MultiServerCompatibility?.Clone()
      };
    }

    /// <summary>
    /// Two null channels or two null cloud vaults count as equal. Password, trace options, debug
    /// and multi-server settings are ignored, so a change to only those compares as equal.
    /// </summary>
    public virtual bool SignificantPropertiesEqual(GroundAgentSettings settings)
    {
      return settings != null
        && settings.Enabled == Enabled
        && (settings.Channel == null && Channel == null || settings.Channel != null && settings.Channel.SignificantPropertiesEqual(Channel))
        && (settings.CloudVault == null && CloudVault == null || settings.CloudVault != null && settings.CloudVault.SignificantPropertiesEqual(CloudVault));
    }

    /// <summary>
    /// Copies just the fields SignificantPropertiesEqual ignores, leaving Enabled and CloudVault
    /// alone. The channel is updated in place when present, and trace and compatibility settings
    /// are cloned. A null argument changes nothing.
    /// </summary>
    public virtual void UpdateInsignificantPropertiesFrom(GroundAgentSettings settings)
    {
      if (settings == null)
        return;

      ConfigurationPassword = settings.ConfigurationPassword;
      Channel?.UpdateInsignificantPropertiesFrom(settings.Channel);
      TraceOptions = settings.TraceOptions?.Clone();
      Debug = settings.Debug;
      MultiServerCompatibility = settings.MultiServerCompatibility?.Clone();
    }
  }
}
