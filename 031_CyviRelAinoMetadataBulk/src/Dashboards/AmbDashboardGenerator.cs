/*
 * Builds the administrative dashboards: a summary view that lists each configured instance with
 * its inquiry usage and value-list synchronization status, and a per-instance view with info,
 * evaluation, scenario, log and metrics panels, plus a cluster node panel when several servers are
 * attached. Each builder reads configuration, domain status summaries and run-state objects. From
 * these it picks an icon colour class, status text and action buttons, and fills a view model that
 * DashboardRender turns into HTML wrapped in DashboardCustomContent. Both top-level dashboards
 * refresh every 10 seconds through a "Refresh" action command. When required inputs are missing
 * they return that bare dashboard instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AinoMetadataBulk.PageRender.Models;
using CyviRel.BatchProcessor.PageRender.Models;
using CyviRelAPI;
using CyviRel.AIVaultAppFramework.Dashboards;
using CyviRel.AIVaultAppFramework.Dashboards.Components;
using CyviRel.AIVaultAppFramework.Dashboards.Logging;
using CyviRel.AinoMetadataBulk.BatchProcessor.Components;
using CyviRel.AinoMetadataBulk.BatchProcessor.Components.State;
using CyviRel.AinoMetadataBulk.BatchProcessor.Configuration;
using CyviRel.AinoMetadataBulk.Dashboards.Model;
using CyviRel.AinoMetadataBulk.Helpers;
using CyviRel.AinoMetadataBulk.PageRender.Models;
using CyviRel.AinoMetadataBulk.Subscription;
using CyviRel.AinoMetadataBulk.ValueList;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRel.BatchProcessor.Components.State;
using CyviRel.BatchProcessor.Configuration;
using CyviRel.BatchProcessor.Helpers;
using CyviRel.BatchProcessor.Helpers.Directives;
using CyviRel.BatchProcessor.Models;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Framework.Applications;
using CyviRel.VAF.Common;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.Domain.Dashboards;

namespace CyviRel.AinoMetadataBulk.Dashboards
{
	/// <summary>
	/// Holds the static dashboard builders; CreateSummaryDashboard and CreateInstanceDashboard
	/// assemble whole pages from the panel builders below.
	/// </summary>
	class AmbDashboardGenerator
	{
		/// <summary>
		/// Serves as the dictionary key and the visible label for the concurrent queue registration
		/// flag, in both the current-node and other-node maps built by CreateNodeStatusPanel.
		/// </summary>
		public static string ConcurrentQueueRegistered { get; } = "Concurrent Queue Registered";
		
		/// <summary>
		/// Returns null when the configuration is missing; otherwise the title falls back to an
		/// empty string and the rows come from GenerateConfigurationContent.
		/// </summary>
		internal static InfoPanelModel CreateInfoPanelModel(AmbInstanceModel instanceModel, ConfiguredInstanceData<AmbConfiguration> instanceData, bool configHasErrors)
		{
			var result = new DashboardPanel();
			var circleClass = $"ui-icon ";
			if (instanceData.Configuration is not { } config)
				return null;
			// Errors take precedence over the enabled flag: Enabled=false with
			// configHasErrors=true skips the yellow branch and lands on red, and only a disabled,
			// error-free configuration is yellow.
			if (!instanceData.Configuration.Enabled && !configHasErrors)
			{
				circleClass += "circle-yellow";
			}
			else if (configHasErrors)
			{
				circleClass += "circle-red";
			}
			else
			{
				circleClass += "circle-green";
			}

			var title = instanceData.Configuration?.DisplayName ?? "";
			var configurationContent = GenerateConfigurationContent(instanceModel, instanceData, configHasErrors);
			return new InfoPanelModel
			{
				Title = title,
				CircleClass = circleClass,
				ConfigurationContent = configurationContent
			};
		}

		/// <summary>
		/// Rows are ordered label/value pairs. Version, vault ID, server version and instance ID
		/// always come first. A missing or erroneous configuration then ends the list with a single
		/// Error row, so notes, warnings and mode rows only appear for a valid configuration.
		/// </summary>
		private static List<(string, string)> GenerateConfigurationContent(AmbInstanceModel instanceModel, ConfiguredInstanceData<AmbConfiguration> instanceData, bool configHasErrors)
		{
			// A direct cast, so a summary of another runtime type throws InvalidCastException
			// rather than yielding null.
			var usageSummary = (DomainStatusSummary)instanceData.DomainStatusSummary;
			var applicationVersion = ApplicationDefinition.Version;
			var configContent = new List<(string, string)>
			{
				("Application Version", applicationVersion.ToString()),
			};

			// Any missing link in this null-conditional chain leaves vault null, which drops the
			// vault ID and server version rows instead of throwing.
			var vault = instanceModel.AmbInstanceModelManager?.AmbApplication?.ApplicationContext?.PermanentVault;
			var vaultSessionGuid = vault?.SessionInfo?.VaultGUID;
			if (!string.IsNullOrEmpty(vaultSessionGuid))
			{
				configContent.Add(("Vault Unique ID", vaultSessionGuid));
			}

			var serverVersion = vault?.GetServerVersionOfVault()?.Display;
			if (!string.IsNullOrEmpty(serverVersion))
			{
				configContent.Add(("Server Version", serverVersion));
			}

			configContent.Add(("Instance ID", instanceData.InstanceId));
				
			if (instanceData.Configuration == null)
			{
				configContent.Add(("Error", "Configuration is incomplete."));
				return configContent;
			}

			if (configHasErrors)
			{
				configContent.Add(("Error", "Configuration is incomplete."));
				return configContent;
			}

			// Error, Disabled and Undefined domain states all show the same "disabled" note; this
			// matches the statuses that hide the Start buttons in the evaluation and scenario
			// panels.
			if (usageSummary.Status == DomainStatus.Error || usageSummary.Status == DomainStatus.Disabled || usageSummary.Status == DomainStatus.Undefined)
			{
				configContent.Add(("Note", "Instance is disabled"));
			}

			// Comparing the nullable result with false means an absent LogConfig gives null and
			// adds no warning; only logging that is explicitly disabled warns.
			if (instanceData.Configuration.LogConfig?.Enabled == false)
			{
				configContent.Add(("Warning", "Logging is disabled."));
			}

			if (instanceData.Configuration.HilConfiguration.HilEnabled == false)
			{
				configContent.Add(("Warning", "Document Review is disabled."));
			}
			
			configContent.Add(("Execution mode", GetExecutionMode(instanceData.Configuration.ExecutionMode)));
			configContent.Add(("Overwrite existing property values", instanceData.Configuration.OverwriteValues ? "Yes" : "No"));
			
			return configContent;
		}

		/// <summary>
		/// Maps the configured execution mode to display text; any value other than the two listed
		/// modes shows "Unknown".
		/// </summary>
		private static string GetExecutionMode(ExecutionModeType mode)
		{
			switch (mode)
			{
				case ExecutionModeType.StopWhenComplete:
					return "Stop after analysis is complete.";
				case ExecutionModeType.Monitor:
					return "Monitor for new items after analysis is complete.";
				default:
					return "Unknown";
			}
		}

		protected string lastSelectedInstance = string.Empty;

		/// <summary>
		/// Builds the one-line status text. The start time comes from the evaluation state while
		/// Evaluating and from the scenario state otherwise, and DateTime.MinValue means "not
		/// started", which drops the "(Started at ...)" suffix. Example: Evaluating, started, count
		/// 42 gives "Identifying items for processing (Started at &lt;local time&gt;, found 42 so
		/// far)". Run states not listed in the switch return an empty string.
		/// </summary>
		private static string GetCurrentStateAsString(AmbInstanceState state, bool idle, bool retrievalComplete, bool pendingMetadataUpdates)
		{
			var evaluationState = state.EvaluationState as AmbEvaluationState;
			var runState = state.RunState;
			// Requires EvaluationState to be an AmbEvaluationState; the null-forgiving operator
			// only silences the compiler, so another type fails here with a
			// NullReferenceException.
			var count = evaluationState!.Count;

			var currentState = "";
			var startTime = runState == RunStateEnum.Evaluating ? state.EvaluationState.StartTime : state.ScenarioState.StartTime;
			// ToLocalTime treats a UTC or unspecified value as UTC and converts it to server-local
			// time, formatted with the current culture's default pattern.
			var scenarioStartTimeStr = startTime.ToLocalTime().ToString();

			switch (runState)
			{
				case RunStateEnum.Stopped:
					currentState += "Stopped";
					break;
				case RunStateEnum.Running:
					currentState = currentState ?? "";
					// While running, pending tasks or finished retrieval both mean suggestions are
					// being applied. Otherwise the idle flag picks between waiting and analyzing,
					// and callers pass their 30-second inactivity test for it.
					if (pendingMetadataUpdates || retrievalComplete)
					{
						currentState += "Processing metadata suggestions";
					}
					else
					{
						currentState += idle ? "Waiting for items" : "Analyzing";
					}

					if (startTime != DateTime.MinValue)
					{
						currentState += $" (Started at {scenarioStartTimeStr})";
					}

					break;
				case RunStateEnum.Paused:
					currentState = currentState ?? "";
					currentState += "Paused";
					if (startTime != DateTime.MinValue)
					{
						currentState += $" (Started at {scenarioStartTimeStr})";
					}

					break;
				case RunStateEnum.Error:
					currentState += "Stopped (Error)";
					break;
				case RunStateEnum.Evaluating:
					currentState += "Identifying items for processing";
					if (startTime != DateTime.MinValue)
					{
						currentState += $" (Started at {scenarioStartTimeStr}, found {count} ";
					}
					else
					{
						currentState += $" (Found {count} ";
					}

					currentState += "so far)";
					break;
			}

			return currentState;
		}

		/// <summary>
		/// Returns empty custom content when there are no metrics or no configuration. Otherwise it
		/// groups a snapshot of the metrics first by server, using the empty-GUID string when
		/// Server is null, and then by metric name. Each name yields four lines: call count, mean,
		/// and 10th and 90th percentile of ElapsedDuration. Example: three "Analyze" calls on one
		/// server taking 1, 2 and 3 give "Analyze total invokes: 3" and "Analyze mean: 2". Servers
		/// are sorted by key before rendering.
		/// </summary>
		private static IDashboardContent CreateMetricsPanel(AmbInstanceModel instanceModel)
		{
			if (instanceModel?.State.Metrics == null || instanceModel.ConfigCanBeNull == null)
			{
				return new DashboardCustomContent("");
			}

			// The instance lock is held for the whole build, so producers that take the same lock
			// cannot change MetricsLocal mid-read.
			lock (instanceModel.LockObject)
			{
				var title = "Most Recent Metrics";
					
				// Copy of the list
				var metricsLocal = instanceModel.State.Metrics.MetricsLocal.ToList();
				var formattedMetrics = new Dictionary<string, List<string>>();
				foreach (var kvp1 in
				         metricsLocal.GroupBy(m => m.Server ?? Guid.Empty.ToString())
					         .ToDictionary(g => g.Key, g => g.ToList()))
				foreach (var kvp2 in
				         kvp1.Value.GroupBy(m => m.MetricName).ToDictionary(g => g.Key, g => g.ToList()))
				{
					var list = new List<string>();
					var percentile90 = Metric.CalculatePercentile(kvp2.Value.Select(x => x.ElapsedDuration).ToList(), 90);
					var percentile10 = Metric.CalculatePercentile(kvp2.Value.Select(x => x.ElapsedDuration).ToList(), 10);
					list.Add($"{kvp2.Key} total invokes: {kvp2.Value.Count}");
					list.Add($"{kvp2.Key} mean: {kvp2.Value.Average(m => m.ElapsedDuration)}");
					list.Add($"{kvp2.Key} 10th percentile: {percentile10}");
					list.Add($"{kvp2.Key} 90th percentile: {percentile90}");
					// The inner loop visits every metric name of one server, so the first name
					// creates the server's list and later names append their four lines to it.
					if (formattedMetrics.ContainsKey(kvp1.Key))
					{
						formattedMetrics[kvp1.Key].AddRange(list);
					}
					else
					{
						formattedMetrics.Add(kvp1.Key, list);
					}
				}

				var renderModel = new MetricsPanelModel
				{
					FormattedMetrics = formattedMetrics.OrderBy(x => x.Key).ToDictionary(kvp => kvp.Key, kvp => kvp.Value),
					Title = title
				};
				return new DashboardCustomContent(AinoMetadataBulk.PageRender.DashboardRender.RenderMetricsPanel(renderModel));
			}
		}

		/// <summary>
		/// Delegates rendering to LoggingDashboardRenderer with the instance log configuration
		/// (null when the instance has none) and a predicate that matches
		/// InstanceDefaultTargetConfiguration targets.
		/// </summary>
		private static IDashboardContent CreateLogPanel(IApplicationContext applicationContext, IInstanceModel instanceModel)
		{
			var renderer = new LoggingDashboardRenderer();
			var dashboardContentStr = renderer.GetDashboardContentAsString(applicationContext,
				instanceModel.ConfigCanBeNull?.InstanceLogConfig, x => x is AIVaultAppFramework.Logging.InstanceDefaultTargetConfiguration);
			return new DashboardCustomContent(dashboardContentStr);
		}

		/// <summary>
		/// Returns a bare refreshing dashboard when configuration, instance model, instance state
		/// or application context is missing. Otherwise it adds, in order: a framework warning, a
		/// recreate-instance warning, the node status panel when conditions hold, one combined
		/// panel from info, evaluation and scenario models, the log panel, and the metrics panel
		/// when ShowMetricLogs is set.
		/// </summary>
		internal static object CreateInstanceDashboard(AmbService service,
			string instanceId,
			ConfiguredInstanceData<AmbConfiguration> configuredInstanceData,
			AmbInstanceModel instanceModel,
			List<string> serverAttachments,
			IOperationContext operationContext)
		{
			var result = new StatusDashboard
			{
				RefreshInterval = 10,
				UpdateCommand = CommandHelper.GetActionCommand("Refresh")
			};
				
			if (configuredInstanceData.Configuration == null || instanceModel == null)
				return result;

			var instanceState = instanceModel?.InstanceState;
			if (instanceState == null)
				return result;

			// Requires the service's VaultApplication to be an Application; the as-cast result is
			// dereferenced at once.
			var ambApplication = service.VaultApplication as Application;
			if (ambApplication.ApplicationContext == null)
				return result;

			var runState = instanceState.RunState;

			// Create dashboard sections
			BatchProcessorDashboardGeneratorHelper.AddDotNetFrameworkWarningIfNecessary(ambApplication, result.Contents, "M-Files Aino Metadata Agent at Scale");
			BatchProcessorDashboardGeneratorHelper.AddRecreateInstanceWarningIfNecessary(instanceId, ambApplication.ApplicationContext, result.Contents, "M-Files Aino Metadata Agent at Scale");
				
			// Only Critical or Error findings count, and only on the main node, so other nodes
			// never render an instance as having configuration errors.
			var configHasErrors = service.GetValidationFindings(operationContext, instanceId, instanceModel.ConfigCanBeNull as AmbConfiguration)
				.Any(x => x.Type == ValidationFindingType.Critical || x.Type == ValidationFindingType.Error)
				&& instanceState.IsMainNode;

			var discoveryConfig = configuredInstanceData.Configuration.TargetConfiguration;
				
			// The cluster panel appears only with more than one attached server, an enabled
			// configuration and a Running state.
			if (serverAttachments.Count > 1 && configuredInstanceData.Configuration.Enabled && runState == RunStateEnum.Running)
			{
				result.Contents.Add(CreateNodeStatusPanel(instanceId, ambApplication.NodeStatus, ambApplication.OtherInstancesStatus, runState, serverAttachments));
			}
				
			var model = new InstanceViewModel
			{
				InfoPanelModel = CreateInfoPanelModel(instanceModel, configuredInstanceData, configHasErrors),
				EvaluationPanelModel = CreateEvaluationPanel(instanceModel, configuredInstanceData, configHasErrors),
				ScenarioPanelModel = CreateScenarioPanel(instanceModel, configuredInstanceData, configHasErrors)
			};
			result.Contents.Add(new DashboardCustomContent(AinoMetadataBulk.PageRender.DashboardRender.RenderInstancePanel(model)));
			result.Contents.Add(CreateLogPanel(service.ApplicationContext, instanceModel));
			if (configuredInstanceData.Configuration != null &&  configuredInstanceData.Configuration.ShowMetricLogs)
			{
				result.Contents.Add(CreateMetricsPanel(instanceModel));
			}

			return result;
		}

		/// <summary>
		/// Chooses the evaluation button first. While evaluating, the button is Cancel, bound to
		/// StopEvaluation. In a running, paused or error run state, a bad domain status or with
		/// config errors, it is a Start button with no command. Otherwise it is Start bound to
		/// Evaluate.
		/// </summary>
		internal static EvaluationPanelModel CreateEvaluationPanel(AmbInstanceModel instanceModel, ConfiguredInstanceData<AmbConfiguration> instanceData, bool configHasErrors)
		{
			var instanceState = instanceModel.InstanceState;
			var evaluationState = instanceState.EvaluationState as AmbEvaluationState;
			var discoveryConfig = instanceData.Configuration;
			var usageSummary = (DomainStatusSummary)instanceData.DomainStatusSummary;
			var enabled = discoveryConfig.Enabled;
			var runState = instanceState.RunState;
			var isEvaluating = runState == RunStateEnum.Evaluating;
			var requiredJobs = evaluationState.MetadataBatches.JobsTotal;
			var evaluationStartTime = evaluationState.StartTime;
			var evaluationCompletedTime = evaluationState.CompletionTime;
			var isComplete = instanceState.JobComplete;
			var evaluationCount = evaluationState.Count;
			
			var actionButtons = new List<ActionButtonModel>();
			if (isEvaluating)
			{
				actionButtons.Add(new ActionButtonModel
				{
					Class = "command",
					Command = CommandHelper.GetActionCommand("StopEvaluation"),
					Label = "Cancel"
				});
			}
			else if (runState == RunStateEnum.Running ||
			         runState == RunStateEnum.Paused ||
			         runState == RunStateEnum.Error ||
			         usageSummary.Status == DomainStatus.Error ||
			         usageSummary.Status == DomainStatus.Disabled ||
			         usageSummary.Status == DomainStatus.Undefined ||
			         configHasErrors
			    )
			{
				// hide start button
				actionButtons.Add(new ActionButtonModel
				{
					Class = "",
					Command = null,
					Label = "Start"
				});
			}
			else
			{
				actionButtons.Add(new ActionButtonModel
				{
					Class = "command",
					Command = CommandHelper.GetActionCommand("Evaluate"),
					Label = "Start"
				});
			}

			// Checks run in order: disabled, running or paused is grey; evaluating is blue; an
			// evaluation that finished over 24 hours ago is yellow; stopped is green. Example:
			// stopped with completion 30 hours ago hits yellow before green. When no branch
			// matches, such as the Error run state, the class keeps only "ui-icon ".
			var circleClass = $"ui-icon ";
			if (!enabled || runState == RunStateEnum.Running || runState == RunStateEnum.Paused)
			{
				circleClass += "circle-grey";
			}
			else if (isEvaluating)
			{
				circleClass += "circle-blue";
			}
			else if (evaluationCompletedTime != DateTime.MinValue && (DateTime.UtcNow - evaluationCompletedTime > TimeSpan.FromHours(24)))
			{
				circleClass += "circle-yellow";
			}
			else if (runState == RunStateEnum.Stopped ||
			         (runState == RunStateEnum.Running && isComplete))
			{
				circleClass += "circle-green";
			}

			var showSpinner = false;
			string spinnerMessage = null;
			
			var evaluationMessages = new List<(string, string)>();
			// A domain error shows its reported description. A start time still at MinValue
			// prompts the user to click Start. Only past both checks does the state-based text
			// below apply.
			if (usageSummary.Status == DomainStatus.Error)
			{
				evaluationMessages.Add(("Status", "Check configuration and/or log messages for errors. Reported error: " + usageSummary.Description));
			}
			else if (evaluationStartTime == DateTime.MinValue)
			{
				evaluationMessages.Add(("Status", "Click Start to create a preliminary evaluation of the source files."));
			}
			else
			{
				var currentState = GetCurrentStateAsString(instanceState, false, false, false);
				// A finished evaluation shows the found count. When jobs are required, it adds the
				// batch count from DetermineBatchCount with the configured JobsPerBatch and
				// compares it to MaxBatches. Example: if the helper returns 5 and MaxBatches is 4,
				// a warning states that 4 is less than 5.
				if (!isEvaluating && evaluationCompletedTime != DateTime.MinValue)
				{
					var status = "Evaluation completed";
					status += $" ({evaluationCount} found)";
					evaluationMessages.Add(("Status", status));
					if (requiredJobs > 0)
					{
						var requiredBatches = AinoMetadataApiHelper.DetermineBatchCount(requiredJobs, discoveryConfig.JobsPerBatch);
						var maxBatches = discoveryConfig.MaxBatches;
						var batchesExceedMax = requiredBatches > maxBatches;
						var batchesMessage = $"{requiredBatches} required";

						evaluationMessages.Add(("Batches", batchesMessage));
						// More items found than jobs required means some files got no job, so the
						// jobs row gains a pointer to the logs.
						var allFilesIncludedMessage =
							evaluationCount > requiredJobs ? ", some files were omitted; see logs for details." : "";
						var jobsMessage = $"{requiredJobs} required" + allFilesIncludedMessage;
						evaluationMessages.Add(("Jobs", jobsMessage));
						if (batchesExceedMax)
						{
							var warningMessage = $"The MaxBatches setting ({maxBatches}) is less than the " +
							                     $"required batches ({requiredBatches}), " +
							                     $"this will result in some jobs being omitted.";
							evaluationMessages.Add(("Warning", warningMessage));
						}
					}
				}
				else if (!isEvaluating)
				{
					var status = "Starting the evaluation...";
					evaluationMessages.Add(("Status", status));
				}
				else if (isEvaluating)
				{
					// While evaluating, no message rows are added; the spinner shows the
					// current-state text instead.
					showSpinner = true;
					spinnerMessage = currentState;
				}
			}

			return new EvaluationPanelModel
			{
				CircleClass = circleClass,
				ActionButtons = actionButtons,
				EvaluationMessages = evaluationMessages,
				ShowSpinner = showSpinner,
				SpinnerMessage = spinnerMessage
			};
		}
		
		/// <summary>
		/// Builds the cluster panel from queue-state maps whose keys are dot-separated with the
		/// instance ID as the last segment. Every matching flag, from this node and from other
		/// nodes, feeds the overall colour. Only concurrent-queue keys are listed per server.
		/// Attached servers that sent no broadcast get an unregistered entry. Example: flags [true,
		/// false] give yellow.
		/// </summary>
		internal static IDashboardContent CreateNodeStatusPanel(string instanceId, NodeStatus nodeStatus, Dictionary<string, StatusBroadcastDirective> otherNodeStatuses, RunStateEnum runState, List<string> serverAttachments)
		{
			var circleClass = "ui-icon ";
			var currentStatuses = new List<bool>();
			var serverGuids = new List<string>();
			var currentServerNodeStatuses = new Dictionary<string, bool>();
			//only need to see the concurrent queue registration status when running
			foreach (var key in nodeStatus.InstanceQueueState)
			{
				// Example: the key "prefix.queue.abc" splits into three parts and matches only
				// when instanceId is "abc"; keys of other instances are skipped.
				var split = key.Key.Split('.');
				if (split[split.Length - 1] == instanceId)
				{
					currentStatuses.Add(key.Value);
					//if this is the concurrent queue tell the user
					if (key.Key.StartsWith(AmbInstanceModel.ConcurrentQueuePrefix))
					{
						// Dictionary.Add throws ArgumentException if a second concurrent-queue key
						// for this instance appears on the same node.
						currentServerNodeStatuses.Add(ConcurrentQueueRegistered, key.Value);
					}
				}
			}

			// While running, a missing registration is shown as an explicit false rather than left
			// out.
			if (runState == RunStateEnum.Running && !currentServerNodeStatuses.ContainsKey(ConcurrentQueueRegistered))
			{
				currentServerNodeStatuses.Add(ConcurrentQueueRegistered, false);
			}

			serverGuids.Add(nodeStatus.ServerGuid);
			var otherServerNodeStatuses = new Dictionary<string, Dictionary<string, bool>>();
			foreach (var status in otherNodeStatuses)
			{
				var statusBroadCast = status.Value;
				var serverGuid = statusBroadCast.NodeStatus.ServerGuid;
				var instanceStatus = new Dictionary<string, bool>();
				foreach (var key in statusBroadCast.NodeStatus.InstanceQueueState)
				{
					var split = key.Key.Split('.');
					if (split[split.Length - 1] == instanceId)
					{
						currentStatuses.Add(key.Value);
						if (key.Key.StartsWith(AmbInstanceModel.ConcurrentQueuePrefix))
						{
							instanceStatus.Add(ConcurrentQueueRegistered, key.Value);
						}
					}
				}

				if (runState == RunStateEnum.Running && !instanceStatus.ContainsKey(ConcurrentQueueRegistered))
				{
					instanceStatus.Add(ConcurrentQueueRegistered, false);
				}

				// Keyed by the broadcasting node's server GUID; two broadcasts that carry the same
				// GUID would make Add throw.
				otherServerNodeStatuses.Add(statusBroadCast.NodeStatus.ServerGuid, instanceStatus);
				serverGuids.Add(statusBroadCast.NodeStatus.ServerGuid);
			}

			// Servers that are attached but neither this node nor a broadcaster are shown as not
			// registered, so silent nodes still appear.
			foreach (var serverGuid in serverAttachments)
			{
				if (!serverGuids.Contains(serverGuid))
				{
					otherServerNodeStatuses.Add(serverGuid, new Dictionary<string, bool>
					{
						{ConcurrentQueueRegistered, false}
					});
				}
			}
			
			// All on an empty list is true, so finding no queue flags for the instance also gives
			// red.
			if (currentStatuses.All(x => !x))
			{
				circleClass += "circle-red";
			}
			else if (currentStatuses.Any(x => !x))
			{
				circleClass += "circle-yellow";
			}
			else
			{
				circleClass += "circle-green";
			}

			var renderModel = new ClusterStatusModel
			{
				CircleClass = circleClass,
				CurrentServerGuid = nodeStatus.ServerGuid,
				CurrentNodeStatuses = currentServerNodeStatuses,
				OtherNodesStatuses = otherServerNodeStatuses
			};
			return new DashboardCustomContent(AinoMetadataBulk.PageRender.DashboardRender.RenderClusterStatusPanel(renderModel));
		}
		
		/// <summary>
		/// Collects state flags before building the panel. Here idle means running or paused, idle2
		/// means nothing has been analyzed for at least 30 seconds, and pausing means recent
		/// activity on an unfinished job while running or paused. pendingMetadataUpdates means
		/// TasksRemaining is not zero.
		/// </summary>
		internal static ScenarioPanelModel CreateScenarioPanel(AmbInstanceModel instanceModel, ConfiguredInstanceData<AmbConfiguration> instanceData, bool configHasErrors)
		{
			var discoveryConfig = instanceData.Configuration;
			var instanceState = instanceModel.InstanceState;
			var scenarioState = instanceState.ScenarioState as AmbScenarioState;
			var usageSummary = (DomainStatusSummary)instanceData.DomainStatusSummary;
			var runState = instanceState.RunState;
			var isComplete = instanceModel.IsFinished(false);
			var evaluationCount = instanceState.EvaluationState.Count;
			var scenarioCount = instanceState.ScenarioState.FilteredObjectCount;
			var isEvaluationComplete = instanceState.EvaluationState.CompletionTime != DateTime.MinValue && evaluationCount > 0;
			var isEvaluating = runState == RunStateEnum.Evaluating;
			var enabled = discoveryConfig.Enabled;
			var isRunning = runState == RunStateEnum.Running;
			var isPaused = runState == RunStateEnum.Paused;
			var idle = isRunning || isPaused;
			var retrievalComplete = scenarioState.ManagedRetrievalCompletionTime != DateTime.MinValue;
			var batchModifications = scenarioState.MetadataBatches.Modifications;
			// Example: last analysis 20 seconds ago gives 0.33 minutes, below 0.5, so idle2 is
			// false and the status reads "Analyzing".
			var idle2 = (DateTime.UtcNow - scenarioState.ObjectAnalyzedLastTime).TotalMinutes >= 0.5;
			var pausing = !idle2 && !instanceModel.State.JobComplete && idle;
			var pendingMetadataUpdates = instanceState.TasksRemaining != 0u;
			
			var actionButtons = new List<ActionButtonModel>();
			// A bad domain status or config errors give a Start button with no command. Otherwise
			// the run state decides: Stopped gives Start, Running gives Stop bound to
			// StopScenario, and Evaluating gives a Start with no command. Paused and Error add no
			// button at all.
			if (usageSummary.Status == DomainStatus.Error || usageSummary.Status == DomainStatus.Disabled || usageSummary.Status == DomainStatus.Undefined || configHasErrors)
			{
				// hide start button
				actionButtons.Add(new ActionButtonModel
				{
					Class = "",
					Command = null,
					Label = "Start"
				});
			}
			else
			{
				switch (instanceState.RunState)
				{
					case RunStateEnum.Stopped:
						actionButtons.Add(new ActionButtonModel
						{
							Class = "command",
							Command = CommandHelper.GetActionCommand("Start"),
							Label = "Start"
						});
						break;
					case RunStateEnum.Running:
						actionButtons.Add(new ActionButtonModel
						{
							Class = "command",
							Command = CommandHelper.GetActionCommand("StopScenario"),
							Label = "Stop"
						});
						break;
					case RunStateEnum.Evaluating:
						// hide start button
						actionButtons.Add(new ActionButtonModel
						{
							Class = "",
							Command = null,
							Label = "Start"
						});
						break;
				}
			}

			// Disabled or evaluating is grey; running and unfinished is blue; stopped, or running
			// and finished, is green. Paused and Error keep only "ui-icon ".
			var circleClass = $"ui-icon ";
			if (!enabled || isEvaluating)
			{
				circleClass += "circle-grey";
			}
			else if (runState == RunStateEnum.Running && !isComplete)
			{
				circleClass += "circle-blue";
			}
			else if (runState == RunStateEnum.Stopped || (runState == RunStateEnum.Running && isComplete))
			{
				circleClass += "circle-green";
			}
			
			string errorMsg = null;
			var discoveryMessages = new List<(string, string)>();
			bool showScenSpinner = false;
			bool showErrorsMsg = false;
			var progressBarModel = new ProgressBarModel
			{
				
			};
			
			// Display error message if applicable
			if (instanceData.DomainStatusSummary.Status == DomainStatus.Error)
			{
				errorMsg = instanceData.DomainStatusSummary.Description;
			}
			else
			{
				// idle2 is passed as the idle flag, so the status changes to "Waiting for items"
				// after 30 seconds without an analyzed object.
				var currentState = GetCurrentStateAsString(instanceState,
					idle2, retrievalComplete, pendingMetadataUpdates);

				if (!isEvaluating)
				{
					discoveryMessages.Add(("Status", currentState));
				}

				var rawObjectCount = scenarioState.Count;
				var objectCountStr = FormatHelper.ToSimpleLocalNumberFormat(rawObjectCount);
				string objectRetrieved;
				// The "retrieved / estimate" form is used only after an evaluation with a nonzero
				// count, and only while retrieval has not passed the estimate. Example: 120
				// retrieved of 500 gives "120 / 500 items "; 600 retrieved gives "600 items ".
				if (isEvaluationComplete && rawObjectCount <= evaluationCount && evaluationCount != 0)
				{
					// With estimate if it exists
					var evaluationCountStr = FormatHelper.ToSimpleLocalNumberFormat(evaluationCount);
					objectRetrieved = objectCountStr + " / " + evaluationCountStr + (evaluationCount == 1 ? " item " : " items ");
				}
				else
				{
					// No estimate
					objectRetrieved = objectCountStr + (rawObjectCount == 1 ? " item " : " items ");
				}

				// Add processing rate (if applicable)
				if (isRunning)
				{
					// The rate is appended only while running and only when the helper reports a
					// positive amount; the time unit comes back through the out parameter.
					var itemAmount = instanceModel.BatchProcessingObjectRetrieved(out var timeUnit);
					if (itemAmount > 0)
					{
						objectRetrieved += string.Format(" - {0} items per {1}", itemAmount, timeUnit);
					}
				}
					
				discoveryMessages.Add(("Retrieved", objectRetrieved));

				// The row is shown once any operation has ever been queued, so it can read 0 after
				// the queue drains.
				if (instanceState.TotalQueuedOperations > 0)
				{
					discoveryMessages.Add(("Tasks remaining", string.Format("{0}", instanceState.TasksRemaining)));
				}

				// Batches
				var batches = scenarioState.MetadataBatches.BatchesLocal.Count;
				var batchesStr = batches.ToString("N0", System.Globalization.CultureInfo.CurrentCulture) + " created";
				discoveryMessages.Add(("Batches", batchesStr));

				var jobCount = scenarioState.MetadataBatches.JobsActual;
				var jobCountStr = jobCount.ToString("N0", System.Globalization.CultureInfo.CurrentCulture) + " created";
				discoveryMessages.Add(("Jobs", jobCountStr));

				// Fewer jobs than retrieved objects means some objects were not turned into jobs,
				// which triggers the generic skip warning.
				if (jobCount < rawObjectCount)
				{
					discoveryMessages.Add(("Warning", "Based on the jobs completed and the objects retrieved, some objects might have been skipped due to configuration limitations, insufficient inquiry allotment, empty objects, or failed jobs. See logs for further details."));
				}

				var modificationsMessage = batchModifications + (batchModifications == 1 ? " item" : " items");
				var modificationErrors = scenarioState.Errors.Count;
				if (modificationErrors > 0)
				{
					modificationsMessage += $" ({modificationErrors} errors)";
				}
					
				discoveryMessages.Add(("Modifications", modificationsMessage));
			}
			
			var showSpinner = false;
			// The spinner shows only in the Running state while analysis is recent and unfinished
			// or tasks are pending; a paused instance never spins.
			if (pausing || pendingMetadataUpdates)
			{
				if (isRunning)
				{
					showSpinner = true;
				}
			}
			
			return new ScenarioPanelModel
			{
				CircleClass = circleClass,
				ActionButtons = actionButtons,
				Description = discoveryConfig.Description,
				DiscoveryMessages = discoveryMessages,
				ShowProgressBar = showScenSpinner,
				ShowSpinner = showSpinner,
				ProgressBarModel = progressBarModel,
				Error = errorMsg,
				EvaluationActive = isEvaluating
			};
		}

		/// <summary>
		/// Header for the instance list, carrying a domain command that opens the add-configuration
		/// flow.
		/// </summary>
		private static DashboardList CreateSummaryHeader()
		{
			return new DashboardList
			{
				Title = "Instances",
				Commands =
				{
					DashboardHelper.CreateDomainCommand("Add a new instance...", "AddConfiguration")
				}
			};
		}
		#region Summary Dashboard 
		/// <summary>
		/// A null list yields a dashboard that only refreshes. Instances are sorted by display
		/// name, and those without an instance model are skipped. The subscription and value-list
		/// panels are added only when their state objects exist.
		/// </summary>
		internal static object CreateSummaryDashboard(Application application, List<ConfiguredInstanceData<AmbConfiguration>> configInstances, Guid serviceGuid, IInstanceModelManager instanceModelManager, IApplicationContext applicationContext)
		{
			var applicationGuid = applicationContext.Guid;
			var result = new StatusDashboard
			{
				RefreshInterval = 10,
				UpdateCommand = CommandHelper.GetActionCommand("Refresh")
			};
				
			if (configInstances == null)
				return result;

			BatchProcessorDashboardGeneratorHelper.AddDotNetFrameworkWarningIfNecessary(application, result.Contents, "M-Files Aino Metadata Agent at Scale");
			result.Contents.Add(CreateSummaryHeader());
			var subscriptionState = application.SubscriptionStatusService.State;
			// The sort reads Configuration.DisplayName, so every entry needs a non-null
			// Configuration.
			foreach (var configInstance in configInstances.OrderBy(x => x.Configuration.DisplayName))
			{
				var instanceModel = instanceModelManager.GetInstanceModel(configInstance.InstanceId);
				if (instanceModel != null)
					result.Contents.Add(CreateInstanceSummaryPanel(configInstance, instanceModel, applicationGuid, serviceGuid, subscriptionState));
			}

			if (subscriptionState != null)
			{
				result.Contents.Add(CreateSubscriptionPanel(subscriptionState));
			}

			var valueListState = application.ValueListSynchronizer.State;
			if (valueListState != null)
			{
				var data = new ValueListSynchronizerDashboardData
				{
					Status = valueListState.Status,
					CurrentTaskActivation = valueListState.CurrentTaskActivation,
					LastOperationCompleted = valueListState.LastOperationCompleted,
					NextTaskActivation = valueListState.NextTaskActivation
				};
				result.Contents.Add(CreateValueListSyncPanel(data));
			}

			return result;
		}
		
		/// <summary>
		/// Shown in place of any value-list timestamp that is still DateTime.MinValue.
		/// </summary>
		private static string ValueListOperationNotRunYetText { get; } = "Not yet executed";
		
		/// <summary>
		/// Renders a disabled, removable, red entry for an instance whose data could not be read.
		/// It uses a default Guid as the instance ID so that GetDomainId can still parse it.
		/// </summary>
		private static IDashboardContent GetDefaultErrorSummaryPanel(Guid applicationGuid, Guid serviceGuid, string displayName = "")
		{
			// Display generic information + an error msg
			var defaultInstanceName = new Guid().ToString();
			var instanceName = string.IsNullOrWhiteSpace(displayName) ? "Instance name missing." : displayName;
			
			return new DashboardCustomContent(AinoMetadataBulk.PageRender.DashboardRender.RenderSummaryInstance(new SummaryInstanceModel
			{
				Enabled = false,
				CircleClass = "ui-icon circle-red",
				DomainId = GetDomainId(applicationGuid, serviceGuid, defaultInstanceName),
				InstanceId = defaultInstanceName,
				InstanceName = instanceName,
				Removable = true,
				ScenarioDescription = "",
				RunIndefinitely = false,
				Idle = true,
				ActiveScenario = false,
				IsEvaluation = false,
				ShowEvaluationSpinner = false,
				ProcessedCount = "0",
				ModificationsCount = "0",
				ProgressRate = "0",
				ShowScenarioSpinner = false,
				Error = "There was an issue getting the instance data.",
			}));
		}
		
		/// <summary>
		/// Four rows: status plus three timestamps, each falling back to the not-run text. The
		/// first and last rows round the outer corners. Returns null when the panel produces no
		/// HTML.
		/// </summary>
		private static IDashboardContent CreateValueListSyncPanel(ValueListSynchronizerDashboardData data)
		{
			var panel = new Panel
			{
				Title = "Value List Synchronization",
				Contents = new Table
				{
					Rows = new List<TableRow>
					{
						SimpleRow("Status", data.Status.ToString(), firstRow: true), 
						SimpleRow("Last Task Started", data.CurrentTaskActivation == DateTime.MinValue ? ValueListOperationNotRunYetText : data.CurrentTaskActivation.ToString()),
						SimpleRow("Last Task Completed", data.LastOperationCompleted == DateTime.MinValue ? ValueListOperationNotRunYetText : data.LastOperationCompleted.ToString()),
						SimpleRow("Next Task Scheduled", data.NextTaskActivation == DateTime.MinValue ? ValueListOperationNotRunYetText : data.NextTaskActivation.ToString(), lastRow: true)
					}
				}
			};
			panel.WithStyle("padding", "16px 16px 0");
			var html = panel.GetHtml();
			return html != null
				? new DashboardCustomContent(html)
				: null;
		}

		/// <summary>
		/// The label cell is bold, shaded and 200px wide, and the value cell gets a left border.
		/// The flags round the top-left or bottom-left corner so the stacked rows form one rounded
		/// block.
		/// </summary>
		private static TableRow SimpleRow(string cell1, string cell2, bool firstRow = false, bool lastRow = false)
		{
			var cell1Element = new TableCell
			{
				Content = new TextNode(cell1)
			};
			cell1Element.WithStyle("background", Colors.NightSky5)
				.WithStyle("font-weight", "bold")
				.WithStyle("border-top", "0")
				.WithStyle("width", "200px");
			if (firstRow) cell1Element.WithStyle("border-top-left-radius", "8px");
			if (lastRow) cell1Element.WithStyle("border-bottom-left-radius", "8px");
			
			var cell2Element = new TableCell
			{
				Content = new TextNode(cell2),
				IsLastCell = true
			};
			cell2Element.WithStyle("border-left", "1px solid " + Colors.NightSky20)
				.WithStyle("border-top", "0");

			return new TableRow
			{
				Cells = new List<TableCell>
				{
					cell1Element,
					cell2Element
				}
			};
		}
		
		/// <summary>
		/// A null model falls back to the default error panel. The domain status sets the first
		/// colour: Disabled is grey, Error is red with its description, and anything else is green
		/// and enabled. Subscription limits can then override it: exhausted inquiries give red with
		/// a message, and 90% or more used gives yellow. Example: PercentUsed 0.92 with inquiries
		/// still available gives yellow.
		/// </summary>
		internal static IDashboardContent CreateInstanceSummaryPanel(ConfiguredInstanceData<AmbConfiguration> instanceData, 
			IInstanceModel instanceModel, Guid applicationGuid, Guid serviceGuid, SubscriptionState subscriptionState)
		{
			if (instanceModel == null)
			{
				return GetDefaultErrorSummaryPanel(applicationGuid, serviceGuid, instanceData.Configuration?.DisplayName);
			}
			var discoveryInstanceModel = instanceModel as AmbInstanceModel;
			// Requires the model to be an AmbInstanceModel; the as-cast result is dereferenced
			// right away.
			var instanceState = discoveryInstanceModel.AmbState;
			var scenarioState = instanceState.AmbScenarioState as AmbScenarioState;			
			var runState = instanceState.RunState;
			var isComplete = instanceState.JobComplete;
			var isEvaluating = runState == RunStateEnum.Evaluating;
			var isEvaluationComplete = instanceState.EvaluationState.CompletionTime != DateTime.MinValue;

			string circleClass = "ui-icon ";
			string error = null;
			var enabled = false;
			
			// Determine icon color
			switch (instanceData.DomainStatusSummary.Status)
			{
				case DomainStatus.Disabled:
					circleClass += "circle-grey";
					break;
				case DomainStatus.Error:
					circleClass += "circle-red";
					error = instanceData.DomainStatusSummary.Description;
					break;
				default:
					circleClass += "circle-green";
					enabled = true;
					break;
			}

			string billingMessage = "";
			if (subscriptionState != null)
			{
				if (!subscriptionState.InquiriesAvailable)
				{
					circleClass = "ui-icon circle-red";
					billingMessage = "Aino inquiry usage has been exceeded for this time period. Aino will not be available until the next monthly allotment. To add more inquiries please contact your sales representative.";
				} else if (subscriptionState.PercentUsed >= 0.9m)
				{
					circleClass = "ui-icon circle-yellow";
					billingMessage = "Aino inquiry usage is near its limit for this time period. If usage exceeds this limit, Aino will not be available until the next monthly allotment. To add more inquiries please contact your sales representative.";
				}
			}
			
			// Read items for model (scenario)
			// - Title: Computed in the dashboard with container id
			// - Circle class: from above
			// - Description
			// - Jobs remaining
			// - Retrieved objects
			// - Action: invoked automatically using the title as the domainId
			var runIndefinitely = runState == RunStateEnum.Evaluating ||
			                      (runState == RunStateEnum.Running && !isComplete) ||
			                      runState == RunStateEnum.Paused;
			var description = instanceData.Configuration.Description;
			// If the instance has stopped when complete, then pausing functionality here should be turn spinner off immediately
			var idle = (DateTime.UtcNow - scenarioState.ObjectAnalyzedLastTime).TotalMinutes >= 0.5;
			var activeScenario = runState == RunStateEnum.Running;
			var pausing = activeScenario && !isComplete;
			var showEvaluationSpinner = isEvaluating;
			var processedCount = GetProcessedCount(discoveryInstanceModel, isEvaluationComplete);
			var rawModificationsCount = scenarioState.MetadataBatches.Modifications;
			var modificationsCount = rawModificationsCount + (rawModificationsCount == 1 ? " item" : " items");
			var itemAmount = discoveryInstanceModel.BatchProcessingObjectRetrieved(out var timeUnit);
			// Since pausing already means running and unfinished, the rate message appears only
			// for a running, unfinished instance.
			var runningRateMessage = pausing && !isComplete && !isEvaluating ? $"Rate of progress: {itemAmount} items per {timeUnit}" : null;
			return new DashboardCustomContent(AinoMetadataBulk.PageRender.DashboardRender.RenderSummaryInstance(new SummaryInstanceModel
			{
				Enabled = enabled,
				CircleClass = circleClass,
				DomainId = GetDomainId(applicationGuid, serviceGuid, instanceData.InstanceId),
				InstanceId = instanceData.InstanceId,
				InstanceName = instanceData.Configuration?.DisplayName,
				Removable = !runIndefinitely,
				ScenarioDescription = description,
				RunIndefinitely = false,
				Idle = idle,
				ActiveScenario = pausing,
				IsEvaluation = isEvaluating,
				ShowEvaluationSpinner = showEvaluationSpinner,
				ProcessedCount = processedCount,
				ModificationsCount = modificationsCount,
				ProgressRate = runningRateMessage,
				ShowScenarioSpinner = pausing,
				Error = error,
				AlertMessage = billingMessage,
			}));
		}
		#endregion
		#region Subscription
		/// <summary>
		/// When stats are unavailable, it shows one red row and no footer. Otherwise it shows usage
		/// as "count / max (percent)" with a colour: no inquiries left or FirstCall gives red with
		/// the past-limit header, 90% or more gives yellow, and anything below is green.
		/// RateLimitStats is read after the branch in both cases to add the next-allotment row.
		/// </summary>
		internal static IDashboardContent CreateSubscriptionPanel(SubscriptionState subscriptionState)
		{
			var usageContent = new List<(string, string)>();
			var circleClass = "ui-icon ";
			var headerMsg = "";
			var footerMsg = "* Aino inquiries are pooled across all vaults in this subscription. Unused inquiries are not carried forward to the next month.";
			const string NearingLimitMessage = "Aino inquiry usage is near its limit for this time period. If usage exceeds this limit, Aino will not be available until the next monthly allotment. To add more inquiries please contact your sales representative.";
			const string PastLimitMessage = "Aino inquiry usage has been exceeded for this time period. Aino will not be available until the next monthly allotment. To add more inquiries please contact your sales representative.";
			if (!subscriptionState.StatsAvailable)
			{
				usageContent.Add(("Inquiries info", "Unable to retrieve. See logs for additional details"));
				circleClass += "circle-red";
				footerMsg = ""; // No inquiring information, so message is irellevant
			} 
			else if (subscriptionState.StatsAvailable || subscriptionState.FirstCall)
			{
				// Inquiries >= 1%
				string percentLabel = subscriptionState.PercentUsed < .01m ? "<1%" : Math.Floor(subscriptionState.PercentUsed * 100M) + " %";

				var inquiryCount = subscriptionState.RateLimitStats.CurrentInquiryCount;
				var maxInquiryCount = subscriptionState.RateLimitStats.MaxInquiryCount
					.ToString("0", System.Globalization.CultureInfo.CurrentCulture);

				usageContent.Add(("Inquiries used / monthly allotment*", $"{inquiryCount} / {maxInquiryCount} ({percentLabel})"));
				
				// Add to circle color and optional (red) message
				if (!subscriptionState.InquiriesAvailable || subscriptionState.FirstCall)
				{
					circleClass += "circle-red";
					headerMsg = PastLimitMessage;
				}
				else if (subscriptionState.PercentUsed >= 0.9m || subscriptionState.FirstCall)
				{
					circleClass += "circle-yellow";
					headerMsg = NearingLimitMessage;
				}
				else
				{
					circleClass += "circle-green";
					headerMsg = "";
				}
			}

			// Determine next monthly allotment
			// By using the API call, we avoid needing to store additional properties anywhere
			var resetTime = subscriptionState.RateLimitStats.NextBillingPeriodStartDate;
			if (resetTime != DateTime.MinValue)
			{
				// Example output: "March 01 (in 12 days)"; DaysLeft.Days counts whole days only.
				usageContent.Add(("Next monthly allotment", $"{resetTime:MMMM dd} (in {subscriptionState.DaysLeft.Days} days)"));
			}
			
			return new DashboardCustomContent(AinoMetadataBulk.PageRender.DashboardRender.RenderSubscriptionPanel(new LlmUsagePanelModel
			{
				Title = "Aino Inquiry Usage",
				CircleClass = circleClass,
				HeaderMsg = headerMsg, 
				UsageContent = usageContent,
				FooterMsg = footerMsg
			}));
		}
		#endregion 

		/// <summary>
		/// Formats processed counts the same way as the scenario panel's retrieved row, but without
		/// its nonzero-estimate check. Example: after an evaluation with processed 0 and estimate 0
		/// it returns "0 / 0 items "; before one it returns "0 items ".
		/// </summary>
		private static string GetProcessedCount(AmbInstanceModel discoveryInstanceModel, bool postEvaluation)
		{
			var evaluationCount = discoveryInstanceModel.State.EvaluationState.Count;
			var processedCount = discoveryInstanceModel.State.ScenarioState.Count;
			var processedCountStr = FormatHelper.ToSimpleLocalNumberFormat(processedCount);
			string resultingMsg;
			if (postEvaluation && processedCount <= evaluationCount)
			{
				var evaluationCountStr = FormatHelper.ToSimpleLocalNumberFormat(evaluationCount);
				resultingMsg = processedCountStr + " / " + evaluationCountStr + (evaluationCount == 1 ? " item " : " items ");
			}
			else
			{
				resultingMsg = processedCountStr + (processedCount == 1 ? " item " : " items ");
			}
			return resultingMsg;
		}

		/// <summary>
		/// Joins three GUIDs in "N" form (32 hex digits, no hyphens) with dots. Guid.Parse throws
		/// FormatException when instanceId is not a GUID.
		/// </summary>
		internal static string GetDomainId(Guid applicationGuid, Guid serviceGuid, string instanceId)
		{
			// This naming scheme is used in index.js, see: getContainerId in index.js
			return $"{applicationGuid:N}" + "." + $"{serviceGuid:N}" + "." + $"{Guid.Parse(instanceId):N}";
		}

	}
}
