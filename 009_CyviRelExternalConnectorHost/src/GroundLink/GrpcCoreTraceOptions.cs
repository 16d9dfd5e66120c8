/*
 * Holds the gRPC core tracing settings read from configuration: an on/off switch and a
 * comma-separated list of tracer names, each with editor label and help-text keys and a default.
 */
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
    [DataContract]
    public class GrpcCoreTraceOptions
    {
        /// <summary>
        /// Set to true in the default configuration file to enable grpc debugging.
        /// </summary>
        [JsonConfEditor(
            Label = "$$GroundLink_Tracing_GrpcDebug_Enabled__Label",
            HelpText = "$$GroundLink_Tracing_GrpcDebug_Enabled__HelpText",
            DefaultValue = false)]
        [DataMember(
            Name = "enabled",
            Order = 1)]
        public bool Enabled { get; set; }

        /// <summary>
        /// The property initializer repeats the editor's default, so an instance built in code
        /// starts with the same four tracers that the editor shows.
        /// </summary>
        [JsonConfEditor(
            Label = "$$GroundLink_Tracing_GrpcDebug_Tracers__Label",
            HelpText = "$$GroundLink_Tracing_GrpcDebug_Tracers__HelpText",
            DefaultValue = "api,cares_resolver,http2_stream_state,client_channel_call")]
        [DataMember(
            Name = "grpcCoreTracers",
            Order = 2)]
        public string Tracers { get; set; } = "api,cares_resolver,http2_stream_state,client_channel_call";
    }
}
