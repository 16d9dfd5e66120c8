/*
 * Holds the cloud agent's configuration as a data contract, with editor attributes that give each
 * value its label, help text, default and, for the integers, an allowed range. Clone makes a
 * separate instance whose Service and TraceOptions come from their own Clone calls, so a holder
 * such as the remoting server can keep a copy that later edits to the original do not change.
 * SignificantPropertiesEqual decides whether two settings differ in a way that matters: the
 * Enabled flag always counts, and the Service settings count only when enabled.
 */
using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using CyviRel.VAF.Configuration;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
    [DataContract]
    [Serializable]
    public class CloudAgentSettings
    {
        [DataMember]
        [JsonConfEditor(Label = "$$CloudAgent_Enabled__Label",
                        HelpText = "$$CloudAgent_Enabled__HelpText",
                        DefaultValue = false)]
        public virtual bool Enabled { get; set; }

        [DataMember]
        [JsonConfEditor(Label = "$$CloudAgent_Debug__Label",
                        HelpText = "$$CloudAgent_Debug__HelpText",
                        ShowWhen = ".parent._children{.key == 'Debug' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        public virtual bool Debug { get; set; } = false;

        /// <summary>
        /// Copies every property. A null Service or TraceOptions on the source stays null on the
        /// copy, because the object initializer assigns null over the new instances that the
        /// property initializers create.
        /// </summary>
        public virtual CloudAgentSettings Clone()
        {
            return
                new CloudAgentSettings
                {
                    Enabled = this.Enabled,
                    Service = this.Service?.Clone(),
                    ReinitializationDelaySeconds = this.ReinitializationDelaySeconds,
                    KeepAliveIntervalSeconds = this.KeepAliveIntervalSeconds,
                    Debug = this.Debug,
                    TraceOptions = this.TraceOptions?.Clone()
                };
        }

        /// <summary>
        /// A null argument or differing Enabled flags mean not equal. When both are disabled the
        /// result is true whatever the Service values are. When enabled, a non-null Service decides
        /// through its own comparison, and a null Service matches only another null one. Debug, the
        /// delay, the keep-alive interval and the trace options are never compared.
        /// </summary>
        public virtual bool SignificantPropertiesEqual(CloudAgentSettings settings)
        {
			if (settings == null ||
				this.Enabled != settings.Enabled)
			{
				return false;
			}

			if (this.Enabled)
			{
				// Checks whether significant properties are equal or not.
				if (Service != null)
				{
                    return Service.SignificantPropertiesEqual(settings.Service);
                }

				if (settings.Service != null)
				{
					return false;
				}
			}

			return true;
        }

        /// <summary>
        /// The editor marks this as required and it starts as a fresh instance, but Clone can still
        /// leave it null, which is why SignificantPropertiesEqual checks for null.
        /// </summary>
        [DataMember]
        [JsonConfEditor(Label = "$$CloudAgent_Service__Label",
                        HelpText = "$$CloudAgent_Service__HelpText",
                        Options = "{ \"autoExpand\": true }",
                        IsRequired = true)]
        public GrpcRemotingServiceSettings Service { get; set; } = new GrpcRemotingServiceSettings();

        [DataMember]
        [JsonConfIntegerEditor(Label = "$$CloudAgent_ReinitDelay__Label",
                               HelpText = "$$CloudAgent_ReinitDelay__HelpText",
                               DefaultValue = 5,
                               Min = 0,
                               Max = 60,
                               ShowWhen = ".parent._children{.key == 'ReinitializationDelaySeconds' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        public virtual int ReinitializationDelaySeconds { get; set; } = 5;

        [DataMember]
        [JsonConfIntegerEditor(Label = "$$CloudAgent_KeepAlive__Label",
                               HelpText = "$$CloudAgent_KeepAlive__HelpText",
                               DefaultValue = 60,
                               Min = 5,
                               Max = 3600)]
        public virtual int KeepAliveIntervalSeconds { get; set; } = 60;

        [DataMember]
        [JsonConfEditor(Label = "$$GroundLink_TraceOptions__Label",
                        HelpText = "$$GroundLink_TraceOptions__HelpText")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.SystemAdmin)]
		public virtual GroundLinkTraceOptions TraceOptions { get; set; } = new GroundLinkTraceOptions();
    }
}
