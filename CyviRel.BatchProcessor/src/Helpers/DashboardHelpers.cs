using System;
using CyviRel.BatchProcessor.Components.State;
using CyviRel.BatchProcessor.Models;
using CyviRel.Extensibility.Applications;
using CyviRel.VAF.Configuration.Domain.Dashboards;
using CyviRelAPI;

namespace CyviRel.BatchProcessor.Helpers
{
	public static class FormatHelper
	{
		/// <summary>The number with the current culture's group separators and no decimals.</summary>
		public static string ToSimpleLocalNumberFormat(long number) => number.ToString("N0", System.Globalization.CultureInfo.CurrentCulture);
	}

	/// <summary>Warnings the batch-processor dashboards show where they apply.</summary>
	public static class BatchProcessorDashboardGeneratorHelper
	{
		/// <summary>The .NET Framework the application needs (4.6 or later, runtime 4.0.30319.42000).</summary>
		private static readonly Version RequiredRuntime = new Version(4, 0, 30319, 42000);

		/// <summary>Warns where the runtime the application runs on is older than the one it needs.</summary>
		public static void AddDotNetFrameworkWarningIfNecessary(object application, DashboardContentCollection contents, string applicationName)
		{
			if (Environment.Version >= RequiredRuntime)
				return;
			contents.Add(new DashboardPanel
			{
				Title = "Warning",
				InnerContent = new DashboardText($"{applicationName} needs .NET Framework 4.6 or later; this server runs {Environment.Version}.")
			});
		}

		/// <summary>Warns where the instance's stored run state is one this version does not know (the instance was made by another version).</summary>
		public static void AddRecreateInstanceWarningIfNecessary(string instanceId, IApplicationContext applicationContext, DashboardContentCollection contents, string applicationName)
		{
			if (string.IsNullOrEmpty(instanceId) || applicationContext?.PermanentVault == null)
				return;
			var stored = NvsStorage.Get(applicationContext.PermanentVault, ScenarioState.InstanceNamespacePrefix + instanceId, nameof(CommonInstanceState.RunState));
			if (string.IsNullOrEmpty(stored) || Enum.TryParse(stored, out RunStateEnum _))
				return;
			contents.Add(new DashboardPanel
			{
				Title = "Warning",
				InnerContent = new DashboardText($"This instance was made by another version of {applicationName} (its run state '{stored}' is unknown): remove it and create it again.")
			});
		}
	}
}
