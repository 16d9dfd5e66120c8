/*
 * Combines the log targets of every per-instance configuration into one application-wide sequence.
 * An extra "Application Default" target is added last, with its minimum level set to the smallest
 * level found among the instance targets. Both methods are lazy iterators, so that level is only
 * known after all instance targets have been yielded. UpdateLogConfiguration enables this
 * configuration and passes it to the log manager.
 */
using System.Collections.Generic;
using System.Linq;
using CyviRel.AinoMetadataBulk.Logging;
using CyviRel.VAF.Configuration.Logging;
using CyviRel.VAF.Configuration.Logging.NLog.Configuration;

namespace CyviRel.AinoMetadataBulk.Logging
{
    /// <summary>
    /// Configuration for per-application components (i.e. those not tied to just one instance's operations)
    /// </summary>
    public class AmbApplicationLoggingConfiguration : NLogLoggingConfiguration
    {
        public AmbApplicationLoggingConfiguration()
        { }

        /// <summary>
        /// The instances' log configurations.
        /// </summary>
        public Dictionary<string, AmbInstanceLoggingConfiguration> ConfigByInstanceId { get; set; } = new Dictionary<string, AmbInstanceLoggingConfiguration>();

        /// <summary>
        /// Null instance entries are skipped. The default target is always appended, even when no
        /// instances exist.
        /// </summary>
        public override IEnumerable<ILogTargetConfiguration> GetAllLogTargetConfigurations()
        {
            // The level starts at Fatal and drops to any smaller target level. For example,
            // instance targets at Info and Debug give a default target at Debug. With no targets
            // it stays at Fatal.
            var minLoggingLevel = LogLevel.Fatal;
            var allLogTargetConfigurations = ConfigByInstanceId.Values
                .Where(x => x != null)
                .SelectMany(x => x.GetAllLogTargetConfigurations());

            foreach (var item in allLogTargetConfigurations)
            {
                if (item.MinimumLogLevel < minLoggingLevel)
                    minLoggingLevel = item.MinimumLogLevel;

                yield return item;
            }

            yield return GetApplicationDefaultConfiguration(minLoggingLevel);
        }

        /// <summary>
        /// Only targets reported as enabled by each instance are included, so a disabled instance
        /// adds nothing.
        /// </summary>
        public override IEnumerable<ILogTargetConfiguration> GetEnabledLoggingTargets()
        {
            var anyEnabledTargets = false;
            var minLoggingLevel = LogLevel.Fatal;
            var allLogTargetConfigurations = ConfigByInstanceId.Values
                .Where(x => x != null)
                .SelectMany(x => x.GetEnabledLoggingTargets());

            foreach (var item in allLogTargetConfigurations)
            {
                anyEnabledTargets = true;

                if (item.MinimumLogLevel < minLoggingLevel)
                    minLoggingLevel = item.MinimumLogLevel;

                yield return item;
            }

            // If no instance target is enabled, the default target is left out too and the
            // sequence is empty.
            if (anyEnabledTargets)
                yield return GetApplicationDefaultConfiguration(minLoggingLevel);
        }

        /// <summary>
        /// A new target object is built on each enumeration, so callers do not share one instance.
        /// </summary>
        private static ILogTargetConfiguration GetApplicationDefaultConfiguration(LogLevel minimumLogLevel)
            => new CyviRel.VAF.Configuration.Logging.Targets.DefaultTargetConfiguration()
            {
                Name = "Application Default",
                MinimumLogLevel = minimumLogLevel
            };

        /// <summary>
        /// Enabled is set first so that the configuration handed to the log manager is already
        /// switched on.
        /// </summary>
        public void UpdateLogConfiguration()
        {
            Enabled = true;
            LogManager.UpdateConfiguration(this);
        }
    }
}
