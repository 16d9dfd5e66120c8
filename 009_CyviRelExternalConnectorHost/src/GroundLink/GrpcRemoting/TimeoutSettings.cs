/*
 * Holds the remoting timeout values for the quick, default and extended modes, plus a list of
 * per-method overrides. The JsonConf attributes expose these values to a configuration editor, and
 * the DataContract attributes let them be serialized. Clone makes a copy whose method list can be
 * changed without affecting the original.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;

namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    /// <summary>
    /// Remoting timeout settings.
    /// </summary>
    [DataContract]
    public class TimeoutSettings
    {
        /// <summary>
        /// The initializer and DefaultValue are both 15, so a newly constructed object and the
        /// editor start from the same value. The editor accepts -1 as its lowest value.
        /// </summary>
        [JsonConfIntegerEditorAttribute
        (
            Label        = "$$TimeoutSettings_Quick__Label",
            HelpText     = "$$TimeoutSettings_Quick__HelpText",
            Min          = -1,
            DefaultValue = 15
        )]
        [DataMember]
        public int Quick { get; set; } = 15;

        /// <summary>
        /// Same pattern as Quick, with 60 as both the initializer and the editor default, and -1 as
        /// the lowest accepted value.
        /// </summary>
        [JsonConfIntegerEditorAttribute
        (
            Label        = "$$TimeoutSettings_Default__Label",
            HelpText     = "$$TimeoutSettings_Default__HelpText",
            Min          = -1,
            DefaultValue = 60
        )]
        [DataMember]
        public int Default { get; set; } = 60;

        /// <summary>
        /// Same pattern again, with 600 as both the initializer and the editor default, and a
        /// minimum of -1.
        /// </summary>
        [JsonConfIntegerEditorAttribute
        (
            Label        = "$$TimeoutSettings_Extended__Label",
            HelpText     = "$$TimeoutSettings_Extended__HelpText",
            Min          = -1,
            DefaultValue = 600
        )]
        [DataMember]
        public int Extended { get; set; } = 600;

        /// <summary>
        /// This property has no initializer, so it stays null until configuration or code assigns
        /// it. Code that reads it must handle null.
        /// </summary>
        [JsonConfEditor
        (
            Label    = "$$TimeoutSettings_MethodTimeouts__Label",
            HelpText = "$$TimeoutSettings_MethodTimeouts__HelpText",
            ChildName = "$$TimeoutSettings_MethodTimeout__Label"
        )]
        [DataMember]
        public MethodTimeout[] MethodTimeouts { get; set; }

        /// <summary>
        /// Creates a copy of the settings.
        /// </summary>
        /// <returns>Copy.</returns>
        public TimeoutSettings Clone()
        {
            // The null-conditional operator keeps a null MethodTimeouts null in the copy.
            // Otherwise each entry is cloned into a new array, so editing the copy's entries
            // leaves the original's entries unchanged.
            return new TimeoutSettings()
            {
                Quick            = this.Quick,
                Default          = this.Default,
                Extended         = this.Extended,
                MethodTimeouts   = this.MethodTimeouts?.Select(mt => mt.Clone()).ToArray(),
            };
        }


        /// <summary>
        /// Specifies a method specific timeout.
        /// </summary>
        [JsonConfEditor(NameMember = "name")]
        [DataContract]
        public class MethodTimeout
        {
            /// <summary><see cref="JsonConfEditorAttribute"/></summary>
            [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
            [JsonConfEditorAttribute
            (
                TypeEditor    = "guid",
                Hidden        = true,
                IsRequired    = true,
                ClearOnCopy   = true
            )]
            public string ArrayElementGuid { get; set; } = Guid.NewGuid().ToString();

            [JsonConfEditor
            (
                IsRequired  = true,
                Label       = "$$TimeoutSettings_MethodName__Label",
                HelpText    = "$$TimeoutSettings_MethodName__HelpText"
            )]
            [DataMember]
            public string Name { get; set; }

            /// <summary>
            /// The value is nullable, so a deserialized entry can carry no value even though the
            /// editor marks it as required.
            /// </summary>
            [JsonConfIntegerEditorAttribute
            (
                IsRequired  = true,
                Label       = "$$TimeoutSettings_MethodTimeoutValue__Label",
                HelpText    = "$$TimeoutSettings_MethodTimeoutValue__HelpText",
                Min         = -1
            )]
            [DataMember]
            public int? Timeout { get; set; }

            /// <summary>
            /// Creates a copy of the timeout.
            /// </summary>
            /// <returns>Copy.</returns>
            public MethodTimeout Clone()
            {
                // Only Name and Timeout are copied. The ArrayElementGuid initializer gives the
                // copy a fresh guid, which is consistent with ClearOnCopy on that property.
                return new MethodTimeout { Name = this.Name, Timeout = this.Timeout };
            }
        }
    }
}
