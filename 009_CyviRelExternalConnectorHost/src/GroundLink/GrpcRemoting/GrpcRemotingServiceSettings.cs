/*
 * Configuration for the GroundLink remoting service: the dedicated vault server option and its
 * settings, shared secrets, timeouts, outgoing size limit and compression. Attributes drive the
 * configuration editor. The nested requirement class makes VaultServer mandatory only when the
 * dedicated option is on. SignificantPropertiesEqual compares one group of properties, while
 * UpdateInsignificantPropertiesFrom copies another group from newer settings.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Validation;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    [DataContract]
    public class GrpcRemotingServiceSettings
    {

        [DataMember]
        [JsonConfEditor(
            Label = "$$RemotingService_UseVaultServer__Label",
            HelpText = "$$RemotingService_UseVaultServer__HelpText",
            DefaultValue = false,
            ShowWhen = ".parent._children{.key == 'UseDedicatedVaultServer' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        public virtual bool UseDedicatedVaultServer
        {
            get;
            set;
        }

        [DataMember]
        [JsonConfEditor(
            Label = "$$RemotingService_VaultServer__Label", 
            HelpText = "$$RemotingService_VaultServer__HelpText")]
        [RequireWhen(true, typeof(DedidicatedServerVaultRequirement))]
        public virtual GrpcServerSettings VaultServer
        {
            get;
            set;
        }

        public class DedidicatedServerVaultRequirement : IConditionalRequirement
        {
            public string Description
            {
                get
                {
                    return string.Format(
                        Strings.GroundLink_DedicatedVaultServer_RequiredIssue,
                        Strings.RemotingService_UseVaultServer__Label);
                }
            }

            public string JsPath
            {
                get
                {
                    return ".parent._children{.key == 'UseDedicatedVaultServer' && .value === true }";
                }
            }

            /// <summary>
            /// This is true only for a GrpcRemotingServiceSettings whose UseDedicatedVaultServer is
            /// true. Any other object, including null, gives false.
            /// </summary>
            public bool IsRequired(object conf)
            {
                return conf is GrpcRemotingServiceSettings settings && settings.UseDedicatedVaultServer;
            }
        }

        /// <summary>
        /// SharedSecrets is compared as a set in SignificantPropertiesEqual, so order and
        /// duplicates don't matter.
        /// </summary>
        [DataMember]
        [JsonConfEditor(
            Label = "$$RemotingService_SharedSecrets__Label", 
            ChildName = "$$RemotingService_SharedSecrets__ItemLabel", 
            HelpText = "$$RemotingService_SharedSecrets__HelpText",
            IsRequired = true)]
        public virtual string[] SharedSecrets
        {
            get;
            set;
        }

        [DataMember] 
        [JsonConfEditor(
            Label = "$$TimeoutSettings__Label",
            HelpText = "$$TimeoutSettings__HelpText")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.ConfigurationAdmin)]
        public TimeoutSettings Timeouts { get; set; } = new TimeoutSettings();

        [DataMember]
        [JsonConfIntegerEditor(
            Label = "$$GroundLink_MaxMessageSize__Label",
            HelpText = "$$GroundLink_MaxMessageSize__HelpText",
            DefaultValue = 1000000,
            ShowWhen = ".parent._children{.key == 'MaxMessageSizeToSend' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [Security(ChangeBy = SecurityAttribute.UserLevel.ConfigurationAdmin)]
        public int MaxMessageSizeToSend { get; set; } = 1000000;

        [DataMember]
        [JsonConfEditor(
            Label = "$$GroundLink_Compression__Label",
            HelpText = "$$GroundLink_Compression__HelpText",
            ShowWhen = ".parent._children{.key == 'Compression' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        public CompressionSettings Compression { get; set; } = new CompressionSettings();

        /// <summary>
        /// Nested VaultServer, Timeouts and Compression are cloned, but SharedSecrets is assigned
        /// by reference, so the clone and the source share one array.
        /// UpdateInsignificantPropertiesFrom does copy that array.
        /// </summary>
        public virtual GrpcRemotingServiceSettings Clone()
        {
            return new GrpcRemotingServiceSettings
            {
                UseDedicatedVaultServer = this.UseDedicatedVaultServer,
                VaultServer = this.VaultServer?.Clone(),
                SharedSecrets = this.SharedSecrets,
                Timeouts = this.Timeouts?.Clone(),
                MaxMessageSizeToSend = this.MaxMessageSizeToSend,
                Compression = this.Compression?.Clone()
            };
        }

        /// <summary>
        /// Null or a different dedicated-server flag returns false. Secrets only need to be a
        /// subset of the other side's: this {a} against other {a, b} matches, while {a, b} against
        /// {a} does not. VaultServer is compared only when the dedicated server is used, and two
        /// nulls count as equal. Timeouts, MaxMessageSizeToSend and Compression are never compared.
        /// </summary>
        public virtual bool SignificantPropertiesEqual(GrpcRemotingServiceSettings settings)
        {
            if (settings == null)
            {
                return false;
            }
            if (settings.UseDedicatedVaultServer != this.UseDedicatedVaultServer)
            {
                return false;
            }
            HashSet<string> mySecrets = this.SharedSecrets == null ? new HashSet<string>() : new HashSet<string>(this.SharedSecrets);
            HashSet<string> otherSecrets = settings.SharedSecrets == null ? new HashSet<string>() : new HashSet<string>(settings.SharedSecrets);
            if (!mySecrets.IsSubsetOf(otherSecrets))
            {
                return false;
            }
            if (this.UseDedicatedVaultServer)
            {
                if (this.VaultServer != null)
                {
                    return this.VaultServer.SignificantPropertiesEqual(settings.VaultServer);
                }
                else if (settings.VaultServer != null)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// This copies SharedSecrets plus the properties that SignificantPropertiesEqual ignores,
        /// leaving UseDedicatedVaultServer and VaultServer untouched. A null argument changes
        /// nothing. The secrets array is copied and nested settings go through their Clone methods.
        /// </summary>
        public virtual void UpdateInsignificantPropertiesFrom(GrpcRemotingServiceSettings settings)
        {
            if (settings == null)
            {
                return;
            }

            this.SharedSecrets = (string[])settings.SharedSecrets?.Clone();
            this.Timeouts = settings.Timeouts?.Clone();
            this.MaxMessageSizeToSend = settings.MaxMessageSizeToSend;
            this.Compression = settings.Compression?.Clone();

        }
    }
}
