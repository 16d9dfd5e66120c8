/*
 * Renders the batch processor's log, task queue, debug, configuration, metrics and cluster status
 * panels from hand-built models and checks HTML fragments in the results. Each panel is exercised
 * with filled models and with default ones, which must still produce the panel's bare structure.
 * The last test shows that the renderer catches an exception thrown while rendering and returns
 * the exception's message as the HTML instead of rethrowing it.
 */
using System;
using System.Collections.Generic;
using CyviRel.AIVaultAppFramework.Models;
using CyviRel.BatchProcessor.PageRender;
using CyviRel.BatchProcessor.PageRender.Models;
using Xunit;

namespace Backend.Tests.BatchProcessorPageRender
{
	/// <summary>
	/// Renders 021's panels through DashboardRender and its embedded views.
	/// </summary>
	public class DashboardRenderTests
	{
		[Fact]
		public void LogPanelListsEntriesWithTheirLevelColour()
		{
			// A local DateTime is used, and the expectations interpolate it with the current
			// culture's default formatting, which the view's output has to match.
			var time = new DateTime(2026, 3, 4, 5, 6, 7);
			var html = DashboardRender.RenderLogPanel(new LogPanelModel
			{
				Logs = new List<LogEntry>
				{
					new LogEntry { Timestamp = time, Level = new LogLevel(LogLevel.Levels.Warning), Message = "Queue is slow" },
					new LogEntry { Timestamp = time, Level = new LogLevel(LogLevel.Levels.Critical), Message = "Queue is down" }
				}
			});
			Assert.Contains("Log Messages (Sorted From Newest to Oldest)", html);
			Assert.Contains($"{time} Warning: Queue is slow", html);
			// Warning entries get this orange background.
			Assert.Contains("background-color:rgb(255,176,61)", html);
			Assert.Contains($"{time} Critical: Queue is down", html);
			// Critical entries get this red background.
			Assert.Contains("background-color:rgb(255,42,4)", html);
		}

		[Fact]
		public void TaskQueueAndDebugPanelsLayOutColumns()
		{
			// The model is built from a total width of 900, 4 columns and the three task counts.
			// The per-column width is 900 / 4 = 225px.
			var queue = DashboardRender.RenderTaskQueuePanel(new TaskQueuePanelModel(900, 4, 11, 22, 33));
			Assert.Contains("width:900px;height:300px", queue);
			Assert.Contains("width:225px", queue);
			Assert.Contains("Concurrent tasks</h4>11", queue);
			Assert.Contains("Broadcast tasks</h4>22", queue);
			Assert.Contains("New broadcasts</h4>33", queue);

			var debug = DashboardRender.RenderDebugPanel(new DebugPanelModel(new Dictionary<string, object> { { "a", 1 }, { "b", "two" }, { "c", 3.5 } }, 600, 2));
			// A width of 600 split over 2 columns gives 300px per column. Exactly two occurrences
			// means the style is emitted once per column, not once per entry, even though there
			// are three entries.
			Assert.Contains("width:300px", debug);
			Assert.Equal(2, debug.Split("width:300px").Length - 1);
			Assert.Contains("<b>a</b>: 1", debug);
			Assert.Contains("<b>b</b>: two", debug);
			// Interpolating 3.5 uses the current culture's decimal separator, matching how the
			// view formats a double.
			Assert.Contains($"<b>c</b>: {3.5}", debug);
		}

		[Fact]
		public void ConfigurationMetricsAndClusterPanelsShowTheirValues()
		{
			var config = DashboardRender.RenderConfigurationPanel(new ConfigPanelModel
			{
				Title = "Configuration",
				InstanceHeading = "Instance one",
				CircleClass = "ui-icon circle-green",
				ConfigurationContent = { { "Batch size", "50" } }
			});
			Assert.Contains("<span class=\"ui-icon circle-green\"></span>Configuration", config);
			Assert.Contains("Instance one", config);
			Assert.Contains("<th>Batch size</th><td>50</td>", config);

			var metrics = DashboardRender.RenderMetricsPanel(new MetricsPanelModel
			{
				Title = "Most Recent Metrics",
				FormattedMetrics = new Dictionary<string, List<string>> { { "server-1", new List<string> { "Search total invokes: 4" } } }
			});
			Assert.Contains("Most Recent Metrics", metrics);
			Assert.Contains("<h4>server-1</h4>", metrics);
			Assert.Contains("<li>Search total invokes: 4</li>", metrics);

			var cluster = DashboardRender.RenderClusterStatusPanel(new ClusterStatusModel
			{
				CircleClass = "ui-icon circle-yellow",
				CurrentServerGuid = "server-a",
				CurrentNodeStatuses = { { "ConcurrentQueueRegistered", true } },
				OtherNodesStatuses = { { "server-b", new Dictionary<string, bool> { { "BroadcastQueueRegistered", false } } } },
				QueueRegistrationCommands = { { "Register queues", "ActionRegisterCmd" } }
			});
			Assert.Contains("circle-yellow", cluster);
			Assert.Contains("server-a (this server)", cluster);
			// A true node status is drawn with the green circle.
			Assert.Contains("circle-green\"></span>ConcurrentQueueRegistered", cluster);
			Assert.Contains("<h4>server-b</h4>", cluster);
			// A false status on another node is drawn with the red circle, under that node's
			// heading.
			Assert.Contains("circle-red\"></span>BroadcastQueueRegistered", cluster);
			// Each registration command becomes a button whose data-command holds the command
			// value and whose text is the command's label.
			Assert.Contains("data-command=\"ActionRegisterCmd\">Register queues</button>", cluster);
		}

		[Fact]
		public void EmptyModelsRenderBarePanels()
		{
			// Empty models still produce their list, table or heading elements, but with no
			// content inside.
			Assert.Contains("<ul>", DashboardRender.RenderClusterStatusPanel(new ClusterStatusModel()));
			Assert.Contains("<table>", DashboardRender.RenderConfigurationPanel(new ConfigPanelModel()));
			Assert.Contains("<h3></h3>", DashboardRender.RenderMetricsPanel(new MetricsPanelModel()));
			var log = DashboardRender.RenderLogPanel(new LogPanelModel());
			Assert.Contains("Sorted From Newest to Oldest", log);
			// With no log entries at all, the log panel renders no list element.
			Assert.DoesNotContain("<ul>", log);
			Assert.Contains("debug-panel", DashboardRender.RenderDebugPanel(new DebugPanelModel(new Dictionary<string, object>(), 100, 1)));
		}

		[Fact]
		public void RenderFailureIsReturnedAsTheMessage()
		{
			// A null entry makes the view throw a NullReferenceException. The renderer returns
			// that exception's message, so a fresh instance's default message is the expected
			// output.
			var html = DashboardRender.RenderLogPanel(new LogPanelModel { Logs = new List<LogEntry> { null } });
			Assert.Equal(new NullReferenceException().Message, html);
		}
	}
}
