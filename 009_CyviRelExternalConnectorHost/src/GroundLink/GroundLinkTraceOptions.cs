using System.Diagnostics;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using CyviRelAPI;
using CyviRel.GroundLink;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
    /// <summary>
    /// Settings for tracing.
    /// </summary>
	[DataContract]
    public class GroundLinkTraceOptions
    {
	    /// <summary>
	    /// Is tracing enabled or not. Disabled by default to avoid unnecessary logging on production systems.
	    /// </summary>
        [DataMember(Name = "enabled", Order = 1)]
        [JsonConfEditor(
            Label = "$$GroundLink_TraceOptions_Enabled__Label",
            HelpText = "$$GroundLink_TraceOptions_Enabled__HelpText", DefaultValue = false)]
        public bool Enabled { get; set; } = false;

        /// <summary>
        /// Maximum tracing level. See also <see cref="GroundLinkTraceLevel"/>.
        /// </summary>
        /// <seealso cref="GroundLinkTraceLevel"/>
        [DataMember(Name = "maxLevel", Order = 2)]
        [JsonConfEditor(
            Label = "$$GroundLink_TraceOptions_MaxLevel__Label",
            HelpText = "$$GroundLink_TraceOptions_MaxLevel__HelpText",
            DefaultValue = GroundLinkTraceLevel.Error)]
        public GroundLinkTraceLevel MaxLevel { get; set; } = GroundLinkTraceLevel.Error;

        /// <summary>
        /// Output of grpc debug logs
        /// </summary>
        [DataMember(Name = "grpcCoreOptions", Order = 3)]
        [JsonConfEditor(Label = "$$GroundLink_Tracing_GrpcDebug__Label", HelpText = "$$GroundLink_Tracing_GrpcDebug__HelpText",
	        ShowWhen = ".parent._children{ .key == 'grpcCoreOptions' && .value }")]
        public GrpcCoreTraceOptions GrpcDebug { get; set; }


        /// <summary>
        /// Trace categories.
        /// </summary>
        [DataMember(Name = "categories", Order = 4)]
        [JsonConfEditor(Label = "$$GroundLink_TraceOptions_Categories__Label",
            HelpText = "$$GroundLink_TraceOptions_Categories__HelpText",
            Options = "{ \"updateChildrenVisibilityOnVisibilityUpdate\": true}")]
        public GroundLinkTraceCategory Categories { get; set; }

        /// <summary>
        /// Maximum trace size in megabytes.
        /// </summary>
        [DataMember(Name = "maxTraceSize", Order = 5)]
        [JsonConfIntegerEditor(
            Label = "$$GroundLink_TraceOptions_MaxTraceSize__Label",
            HelpText = "$$GroundLink_TraceOptions_MaxTraceSize__HelpText", DefaultValue = 500, Min = 20)]
        public int MaxTraceSizeInMegabytes { get; set; } = 500;

        /// <summary>
        /// Whether debugging mode is enabled. Hidden from the configuration editor.
        /// </summary>
        [DataMember(Name = "debugging")]
        [JsonConfEditor(Label = "Debugging", Hidden = true)]
        public bool Debugging { get; set; } = false;

        /// <summary>
        /// Determines if tracing is enabled and a specific message should be written to it.
        /// </summary>
        /// <param name="level">Tracing level.</param>
        /// <param name="category">Category.</param>
        /// <returns>Whether the message should be traced.</returns>
        public bool CanTrace(GroundLinkTraceLevel level, GroundLinkTraceCategory category = GroundLinkTraceCategory.Default)
        {
            // Tracing is fully off unless Enabled is set, whatever the level or categories say.
            if (!Enabled)
                return false;
            // Levels compare by enum value, so a message passes only when its level is at or below
            // MaxLevel; with the default Error only Error-level messages get through.
            if (level > MaxLevel)
                return false;
            // Default-category messages bypass the category filter; any other category must have
            // its flag set in Categories.
            if (category != GroundLinkTraceCategory.Default && !Categories.HasFlag(category))
                return false;

            return true;
        }

        /// <summary>
        /// Gets the max tracing level in the form of a string.
        /// </summary>
        public string GetMaxLevelName()
        {
            // Levels outside the four handled here fall through to the literal "undefined", which
            // is not localized.
            if (this.MaxLevel == GroundLinkTraceLevel.Error)
                return Strings.GroundLink_TraceLevel_Error__Label;
            else if (this.MaxLevel == GroundLinkTraceLevel.Warning)
                return Strings.GroundLink_TraceLevel_Warning__Label;
            else if (this.MaxLevel == GroundLinkTraceLevel.Info)
                return Strings.GroundLink_TraceLevel_Info__Label;
            else if (this.MaxLevel == GroundLinkTraceLevel.Verbose)
                return Strings.GroundLink_TraceLevel_Verbose__Label;
            else
                return "undefined";
        }

        /// <summary>
        /// Clone <see cref="GroundLinkTraceOptions"/>.
        /// </summary>
        public virtual GroundLinkTraceOptions Clone()
        {
            // GrpcDebug and Debugging are not copied, so a clone has GrpcDebug null and Debugging
            // false.
            return new GroundLinkTraceOptions()
                { Enabled = this.Enabled, MaxLevel = this.MaxLevel, Categories = this.Categories, MaxTraceSizeInMegabytes=this.MaxTraceSizeInMegabytes};
        }
    }
}
