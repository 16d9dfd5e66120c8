using System;
using System.Diagnostics;
using CyviRel.Extensibility.ExternalRepositories;

namespace CyviRel.ExternalConnectorHost
{
	/// <summary>
	/// Reports the errors and warnings of a vault's applications and connections: errors to the server's error log,
	/// warnings and messages to the trace.
	/// </summary>
	public class ProviderErrorReporting : MarshalByRefObject
	{
		private readonly IServerVaultDataAccess serverVaultDataAccess;

		public ProviderErrorReporting(string vaultName, string vaultGuid, IServerVaultDataAccess serverVaultDataAccess)
		{
			this.VaultName = vaultName;
			this.VaultGuid = vaultGuid;
			this.serverVaultDataAccess = serverVaultDataAccess;
		}

		public string VaultName { get; }
		public string VaultGuid { get; }

		public void ReportError(string source, Exception exception)
		{
			if (exception != null)
				this.serverVaultDataAccess.ReportException(source, exception, false);
		}

		public void ReportError(string source, string message) => this.ReportError(source, new ApplicationException(message));

		/// <summary>Runs the action and reports the error it throws.</summary>
		public void ReportError(string source, Action action)
		{
			try
			{
				action();
			}
			catch (Exception ex)
			{
				this.ReportError(source, ex);
			}
		}

		public void ReportWarning(string source, string message) => this.Report(source, message, EventLogEntryType.Warning);

		/// <summary>Reports a message of the given kind: an error to the server's error log, the others to the trace.</summary>
		public void Report(string source, string message, EventLogEntryType type)
		{
			if (type == EventLogEntryType.Error)
				this.ReportError(source, message);
			else if (type == EventLogEntryType.Warning)
				Trace.TraceWarning("{0} ({1}): {2}", source, this.VaultName, message);
			else
				Trace.TraceInformation("{0} ({1}): {2}", source, this.VaultName, message);
		}

		public static EventLogEntryType ErrorLevelToEventLogType(ErrorLevel errorLevel) =>
			errorLevel >= ErrorLevel.Error ? EventLogEntryType.Error :
			errorLevel >= ErrorLevel.Warning ? EventLogEntryType.Warning : EventLogEntryType.Information;
	}
}
