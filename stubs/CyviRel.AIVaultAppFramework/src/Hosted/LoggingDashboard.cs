// Stand-in for the AI vault-app framework's logging dashboard (see README): the latest log entries of the
// application (kept by the vault application framework's log manager) or of an instance's targets as a dashboard
// section, and the commands that answer them or clear an instance's log.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security;
using CyviRel.Extensibility.Applications;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRel.VAF.Configuration.Logging;
using CyviRel.VAF.Configuration.Logging.NLog.Configuration;
using CyviRel.VAF.Configuration.Logging.Targets;
using Newtonsoft.Json;

namespace CyviRel.AIVaultAppFramework.Dashboards.Logging
{
	public class LoggingDashboardRenderer
	{
		/// <summary>How many of the latest entries the section lists.</summary>
		public const int ListedEntries = 20;

		/// <summary>The section (XHTML) listing the latest log entries, newest first.</summary>
		public string GetDashboardContentAsString(IApplicationContext applicationContext, NLogLoggingConfiguration loggingConfiguration)
		{
			var rows = LogManager.LatestEntries
				.AsEnumerable()
				.Reverse()
				.Take(ListedEntries)
				.Select(e => $"<tr><td>{e.Timestamp:u}</td><td>{e.Level}</td><td>{SecurityElement.Escape(e.Message)}</td></tr>");
			return "<div class=\"logging\"><h3>Logging</h3><table><tr><th>Time</th><th>Level</th><th>Message</th></tr>" +
				string.Concat(rows) + "</table></div>";
		}

		/// <summary>The log panel: the latest entries of an instance's targets.</summary>
		public string GetDashboardContentAsString(IApplicationContext applicationContext, CyviRel.AIVaultAppFramework.Logging.MultiInstanceNLogConfiguration configuration,
			Func<ILogTargetConfiguration, bool> filter)
		{
			var entries = configuration == null
				? new List<LogEvent>()
				: configuration.GetAllLogTargetConfigurations().Where(t => filter == null || filter(t)).OfType<LogTargetConfiguration>()
					.SelectMany(t => t.GetEntries()).OrderByDescending(e => e.Timestamp).ToList();
			var rows = string.Concat(entries.Select(e =>
				$"<tr><td>{e.Timestamp:u}</td><td>{e.Level}</td><td>{WebUtility.HtmlEncode(e.Message)}</td></tr>"));
			return $"<div class=\"log-panel\"><h3>Log</h3>{(entries.Count == 0 ? "<p>No entries.</p>" : $"<table>{rows}</table>")}</div>";
		}
	}
}

namespace CyviRel.AIVaultAppFramework.Dashboards.Logging.Commands
{
	/// <summary>The logging commands of a service's dashboard and the extension methods that run them.</summary>
	public class LoggingDashboardCommandProvider<TConfiguration>
	{
		public const string ShowLatestLogEntriesMethod = "Logging.ShowLatestLogEntries";
		/// <summary>Empties the instance's log.</summary>
		public const string ClearLogCommand = "ActionClearLogCmd";

		private readonly IService service;

		public LoggingDashboardCommandProvider(IService service)
		{
			this.service = service;
		}

		public List<IConfigurationDomainCommand> GetCommands(string instance)
		{
			return new List<IConfigurationDomainCommand>
			{
				new ConfigurationDomainCommand
				{
					ID = ShowLatestLogEntriesMethod,
					DisplayName = "Show latest log entries",
					ExtensionMethod = new MethodSourceDefinition(new ExtendedVaultExtensionMethodSource
					{
						Read = new ExtendedVaultExtensionMethodCall { Method = ShowLatestLogEntriesMethod, Service = this.service.Guid.ToString(), Instance = instance },
					}),
				},
				new ConfigurationDomainCommand
				{
					ID = ClearLogCommand,
					DisplayName = "Clear log",
					ExtensionMethod = new MethodSourceDefinition(new ExtendedVaultExtensionMethodSource
					{
						Read = new ExtendedVaultExtensionMethodCall { Method = ClearLogCommand, Service = this.service.Guid.ToString(), Instance = instance },
					}),
				},
			};
		}

		/// <summary>Runs a logging method; false where the method is none of them.</summary>
		public bool TryExecuteLoggingExtensionMethod(IOperationContext operationContext, string instance, string method, Dictionary<string, object> inputs, out string result)
		{
			result = null;
			if (method == ClearLogCommand)
			{
				LogManager.ClearEntries(instance);
				result = string.Empty;
				return true;
			}
			if (method != ShowLatestLogEntriesMethod)
				return false;
			result = JsonConvert.SerializeObject(LogManager.LatestEntries.AsEnumerable().Reverse().Take(LoggingDashboardRenderer.ListedEntries));
			return true;
		}
	}
}
