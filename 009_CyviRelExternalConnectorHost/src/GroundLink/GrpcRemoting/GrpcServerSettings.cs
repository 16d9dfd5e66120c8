using System;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    /// <summary>
    /// Settings used to start or target the server.
    /// </summary>
    public class GrpcServerSettings
    {
        /// <summary>
        /// Host is compared case-insensitively in SignificantPropertiesEqual.
        /// </summary>
        [JsonConfEditorAttribute(
            Label = "$$RemotingServer_Host__Label",
            HelpText = "$$RemotingServer_Host__HelpText",
            IsRequired = true)]
        [DataMember]
        public virtual string Host { get; set; }

        /// <summary>
        /// The port range is 1–65535. The default 443 appears in both the attribute and the
        /// initializer, so keep the two equal.
        /// </summary>
        [JsonConfIntegerEditorAttribute(
            Label = "$$RemotingServer_Endpoint__Label",
            HelpText = "$$RemotingServer_Endpoint__HelpText",
            Min = 1, Max = 65535, DefaultValue = 443)]
        [DataMember]
        public virtual int Endpoint { get; set; } = 443;

        /// <summary>
        /// Makes a copy of the settings.
        /// </summary>
        /// <returns>Settings copy.</returns>
        public virtual GrpcServerSettings Clone()
        {
            // Only these two values are copied. A subclass that adds settings must override Clone
            // to copy them too.
            return new GrpcServerSettings()
            {
                Host             = this.Host,
                Endpoint         = this.Endpoint
            };
        }

        /// <summary>
        /// Compares 'significant' server restart forcing properties and returns true if they're the same.
        /// </summary>
        /// <param name="settings">Object to compare with remark that this object is considered the "master settings" target.</param>
        /// <returns>True, if significant settings are the same.</returns>
        public virtual bool SignificantPropertiesEqual(GrpcServerSettings settings)
        {
            // A null argument gives false. Host names compare case-insensitively; Endpoint must
            // match exactly.
            return settings != null
              && string.Equals(settings.Host, this.Host, StringComparison.OrdinalIgnoreCase)
              && settings.Endpoint == this.Endpoint;
        }
    }
}
