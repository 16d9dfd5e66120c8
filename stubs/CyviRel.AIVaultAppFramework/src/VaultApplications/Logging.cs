// Stand-in for the AI vault-app framework (see README): logging of multi-instance applications (each instance's
// targets, its loggers) and the log panel of their dashboards.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using CyviRel.Extensibility.Applications;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Logging;
using CyviRel.VAF.Configuration.Logging.NLog.Configuration;
using CyviRel.VAF.Configuration.Logging.Targets;

namespace CyviRel.AIVaultAppFramework.Logging
{
	public static class InstanceLoggerFactory
	{
		/// <summary>A logger of the class writing for the instance.</summary>
		public static ILogger CreateLogger<T>(string instanceId) => LogManager.GetLogger(typeof(T).FullName, instanceId);
	}

	/// <summary>An instance's default target: the entries of that instance.</summary>
	[DataContract]
	public class InstanceDefaultTargetConfiguration : DefaultTargetConfiguration
	{
	}

	/// <summary>The dashboard's target: the entries whose instance (or logger) holds the filter.</summary>
	[DataContract]
	public class DashboardTargetConfiguration : LogTargetConfiguration
	{
		[DataMember(Name = "filterString")]
		public string FilterString { get; set; }

		protected override bool Matches(LogEvent entry) =>
			base.Matches(entry) && (string.IsNullOrEmpty(FilterString) || entry.InstanceId == FilterString || (entry.Message ?? "").Contains(FilterString));
	}

	/// <summary>The logging of one configured instance.</summary>
	[DataContract]
	public abstract class MultiInstanceNLogConfiguration : NLogLoggingConfiguration
	{
		[DataMember(Name = "defaultTarget")]
		[JsonConfEditor(Label = "Default target")]
		public InstanceDefaultTargetConfiguration DefaultTargetConfiguration { get; set; } = new InstanceDefaultTargetConfiguration { Name = "Default" };

		[DataMember(Name = "dashboardTarget")]
		[JsonConfEditor(Label = "Dashboard target")]
		public DashboardTargetConfiguration DashboardTargetConfiguration { get; set; } = new DashboardTargetConfiguration { Name = "Dashboard" };
	}
}
