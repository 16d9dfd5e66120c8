/*
 * Holds the logging settings for one instance, made of a default target and a dashboard target.
 * The default target is tagged with the instance id, and the dashboard target filters on it. The
 * application-level configuration collects these targets from every instance.
 */
using System.Collections.Generic;
using CyviRel.AIVaultAppFramework.Logging;
using CyviRel.VAF.Configuration.Logging;
using CyviRel.VAF.Configuration.Logging.NLog.Configuration;
using CyviRel.VAF.Configuration.Logging.NLog.Resources;
using System.Runtime.Serialization;

namespace CyviRel.AinoMetadataBulk.Logging
{
    [DataContract]
    [UsesNLogResourceManager]
    public class AmbInstanceLoggingConfiguration : MultiInstanceNLogConfiguration
    {
        /// <summary>
        /// The id is written into both targets at construction, so each instance needs its own
        /// configuration object.
        /// </summary>
        public AmbInstanceLoggingConfiguration(string instanceId)
        {
            DefaultTargetConfiguration.InstanceId = instanceId;
            DashboardTargetConfiguration.FilterString = instanceId;
        }

        /// <summary>
        /// Both targets are returned regardless of their enabled state.
        /// </summary>
        public override IEnumerable<ILogTargetConfiguration> GetAllLogTargetConfigurations()
        {
            yield return DefaultTargetConfiguration;
            yield return DashboardTargetConfiguration;
        }

        public override IEnumerable<ILogTargetConfiguration> GetEnabledLoggingTargets()
        {
            // When the whole configuration is disabled, nothing is yielded even if a target is
            // enabled. Otherwise each enabled target is yielded, default first.
            if (!Enabled)
                yield break;

            if (DefaultTargetConfiguration.Enabled)
                yield return DefaultTargetConfiguration;

            if (DashboardTargetConfiguration.Enabled)
                yield return DashboardTargetConfiguration;
        }
    }
}
