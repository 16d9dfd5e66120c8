/*
 * Validates the ground agent settings and adds informational findings about gRPC core debug
 * logging, which only takes effect after a restart. The first time the combined findings are
 * enumerated, the current logging flag and tracer list are stored as the startup values, and no
 * logging findings are produced. Each later validation compares the current values with the stored
 * ones and reports whether a restart is needed or, while logging stays on, that it costs
 * performance.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using CyviRel.VAF.Configuration;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    public class GroundAgentSettingsHelper : SettingsHelper<GroundAgentSettings>
    {
        public GroundAgentSettingsHelper()
            : base("M-Files.Settings",
                   "GroundAgent",
                   "Ground Link Proxy",
                   SecurityAttribute.UserLevel.SystemAdmin)
        {
            this.ResourceManager = Strings.ResourceManager;
        }

        public override IEnumerable<ValidationFinding> ValidateSettings(CyviRelAPI.Vault vault, GroundAgentSettings settings)
        {
            // Base findings come first. The gRPC checks run lazily, so the startup snapshot is
            // taken only when a caller enumerates the result.
            return base.ValidateSettings(vault, settings).Concat(ValidateGrpcCoreLogSettings(settings));
        }

        // Some settings can only be applied at startup,
        // Validate settings in conjunction with those at startup
        // so the admin knows when it will have an effect.

        // WARNING: NOTE: Take care to not modify settings when validating!!

        private bool? grpcCoreLoggingEnabledAtStartUp;
        /// <summary>
        /// Both fields stay unset until the first enumeration and are never changed after that. An
        /// unset flag marks the snapshot as not yet taken.
        /// </summary>
        private string grpcCoreTracersAtStartUp;

        private IEnumerable<ValidationFinding> ValidateGrpcCoreLogSettings(GroundAgentSettings settings)
        {
            if (!this.grpcCoreLoggingEnabledAtStartUp.HasValue)
            {
                // Null settings, or a null anywhere along the path, count as logging disabled with
                // an empty tracer list, here and in every later comparison.
                this.grpcCoreLoggingEnabledAtStartUp = settings?.TraceOptions?.GrpcDebug?.Enabled ?? false;
                this.grpcCoreTracersAtStartUp = settings?.TraceOptions?.GrpcDebug?.Tracers ?? "";
                yield break;
            }

            var enabledAtStart = this.grpcCoreLoggingEnabledAtStartUp.Value;

            var enabled = settings?.TraceOptions?.GrpcDebug?.Enabled ?? false;

            // Example: logging off at startup and on now gives the enabled finding; on then off
            // gives the disabled finding; on at both gives the performance note; off at both gives
            // none.
            if (enabled && !enabledAtStart)
            {
                yield return new ValidationFinding(
                    ValidationFindingType.Info,
                    Strings.GroundLink_Proxy_ValidationSource,
                    Strings.GroundLink_Tracing_GrpcDebug_Enabled_ValidationRef,
                    Strings.GroundLink_RestartRequired_ValidationCategory,
                    Strings.GroundLink_Tracing_GrpcDebug_Enabled_RestartRequired_ValidationMsg);
            }
            else if (!enabled && enabledAtStart)
            {
                yield return new ValidationFinding(
                    ValidationFindingType.Info,
                    Strings.GroundLink_Proxy_ValidationSource,
                    Strings.GroundLink_Tracing_GrpcDebug_Enabled_ValidationRef,
                    Strings.GroundLink_RestartRequired_ValidationCategory,
                    Strings.GroundLink_Tracing_GrpcDebug_Disabled_RestartRequired_ValidationMsg);
            }
            else if (enabledAtStart)
            {
                yield return new ValidationFinding(
                    ValidationFindingType.Info,
                    Strings.GroundLink_Proxy_ValidationSource,
                    Strings.GroundLink_Tracing_GrpcDebug_Enabled_ValidationRef,
                    Strings.GroundLink_Performance_ValidationCategory,
                    Strings.GroundLink_Tracing_GrpcDebug_Enabled_Performance_ValidationMsg);
            }

            var tracers = settings?.TraceOptions?.GrpcDebug?.Tracers ?? "";

            // Tracers are compared only while logging was on at startup and still is. The
            // comparison is by exact string, so any textual change counts.
            if (enabledAtStart && enabled && (this.grpcCoreTracersAtStartUp != tracers))
            {
                yield return new ValidationFinding(
                    ValidationFindingType.Info,
                    Strings.GroundLink_Proxy_ValidationSource,
                    Strings.GroundLink_Tracing_GrpcDebug_Tracers_ValidationRef,
                    Strings.GroundLink_RestartRequired_ValidationCategory,
                    Strings.GroundLink_Tracing_GrpcDebug_Tracers_RestartRequired_ValidationMsg);
            }
        }
    }
}
