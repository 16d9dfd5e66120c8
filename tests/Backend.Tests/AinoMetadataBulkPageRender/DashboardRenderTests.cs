/*
 * Tests DashboardRender's static render methods: each test builds a view model, renders it, and
 * checks substrings of the returned HTML. It covers fully filled summary, instance and usage
 * panels, empty models that still render a bare panel, and an exception during rendering, whose
 * message comes back in place of the HTML.
 */
using System;
using System.Collections.Generic;
using CyviRel.AIVaultAppFramework.Models;
using CyviRel.AinoMetadataBulk.PageRender;
using CyviRel.AinoMetadataBulk.PageRender.Models;
using CyviRel.BatchProcessor.PageRender.Models;
using Xunit;

namespace Backend.Tests.AinoMetadataBulkPageRender
{
	/// <summary>
	/// Renders 030's panels through DashboardRender and its embedded views.
	/// </summary>
	public class DashboardRenderTests
	{
		[Fact]
		public void SummaryInstanceShowsProgressAndRemoveCommand()
		{
			// Every field is set, so each part of the summary, including the spinner image and the
			// remove button, should appear.
			var html = DashboardRender.RenderSummaryInstance(new SummaryInstanceModel
			{
				Enabled = true,
				Removable = true,
				InstanceId = "{0F8A3C2E-1B4D-4E6F-8A9B-0C1D2E3F4A5B}",
				DomainId = "domain-1",
				InstanceName = "Contracts",
				AlertMessage = "Usage is near its limit.",
				CircleClass = "ui-icon circle-yellow",
				ScenarioDescription = "Fill contract metadata",
				IsEvaluation = true,
				EvaluationStatus = "Evaluating",
				ShowEvaluationSpinner = true,
				ProcessedCount = "40 / 100 items",
				ModificationsCount = "12 items",
				ActiveScenario = true,
				ProgressRate = "Rate of progress: 5 items per minute",
				ReportLink = "https://reports.invalid/1",
				Error = "Backend unreachable"
			});
			Assert.Contains("id=\"domain-1\"", html);
			Assert.Contains("data-instance-id=\"{0F8A3C2E-1B4D-4E6F-8A9B-0C1D2E3F4A5B}\"", html);
			Assert.Contains("circle-yellow\"></span>Contracts", html);
			// "loading.gif" is the spinner image shown because ShowEvaluationSpinner is true.
			foreach (var text in new[] { "Usage is near its limit.", "Fill contract metadata", "Evaluating", "40 / 100 items", "12 items", "Rate of progress: 5 items per minute", "href=\"https://reports.invalid/1\"", "Backend unreachable", "loading.gif" })
				Assert.Contains(text, html);
			// The command name holds InstanceId as a lowercase GUID with no braces or hyphens:
			// "{0F8A3C2E-1B4D-...}" becomes "0f8a3c2e1b4d...".
			Assert.Contains("data-command=\"RemoveConfiguration_0f8a3c2e1b4d4e6f8a9b0c1d2e3f4a5b\"", html);
		}

		[Fact]
		public void InstancePanelShowsInfoEvaluationAndScenario()
		{
			var html = DashboardRender.RenderInstancePanel(new InstanceViewModel
			{
				InfoPanelModel = new global::AinoMetadataBulk.PageRender.Models.InfoPanelModel
				{
					// ConfigurationContent and ActionButtons take collection initializers, so they
					// add to lists the models create themselves; each pair becomes a <th>/<td>
					// row.
					Title = "Contracts",
					CircleClass = "ui-icon circle-green",
					ConfigurationContent = { ("Execution mode", "Monitor") }
				},
				EvaluationPanelModel = new EvaluationPanelModel
				{
					CircleClass = "ui-icon circle-blue",
					ShowSpinner = true,
					SpinnerMessage = "Identifying items",
					EvaluationMessages = new List<(string message, string result)> { ("Items found", "120") },
					ActionButtons = { new ActionButtonModel { Class = "command", Command = "ActionStopEvaluationCmd", Title = "Stop it", Label = "Cancel" } }
				},
				ScenarioPanelModel = new ScenarioPanelModel
				{
					CircleClass = "ui-icon circle-grey",
					Description = "Fill contract metadata",
					ActionButtons = new List<ActionButtonModel> { new ActionButtonModel { Class = "", Command = null, Label = "Start" } },
					DiscoveryMessages = new List<(string label, string value)> { ("Batches", "7 created") },
					ShowProgressBar = true,
					ProgressBarModel = new ProgressBarModel { BarWidth = 40, BackgroundColor = "green", Animated = true },
					EvaluationActive = true,
					Error = "Quota exceeded"
				}
			});
			Assert.Contains("circle-green\"></span>Contracts", html);
			Assert.Contains("<th>Execution mode</th><td>Monitor</td>", html);
			Assert.Contains("circle-blue", html);
			Assert.Contains("<th>Items found</th><td>120</td>", html);
			Assert.Contains(">Identifying items</div>", html);
			// A button with a command renders its class, data-command and title in that order.
			Assert.Contains("<button class=\"command\" data-command=\"ActionStopEvaluationCmd\" title=\"Stop it\">Cancel</button>", html);
			Assert.Contains("Fill contract metadata", html);
			// This line comes from EvaluationActive on the scenario panel.
			Assert.Contains("Evaluation in progress.", html);
			Assert.Contains("Quota exceeded", html);
			Assert.Contains("<th>Batches</th><td>7 created</td>", html);
			// BarWidth 40 gives "width:40%" and the label "40%"; Animated adds the "animated"
			// class.
			Assert.Contains("class=\"progress-bar animated\" style=\"width:40%;background-color:green\">40%</div>", html);
			// A null Command renders as an empty data-command, and the button is disabled.
			Assert.Contains("<button class=\"\" data-command=\"\" disabled=\"disabled\">Start</button>", html);
		}

		[Fact]
		public void SubscriptionPanelShowsUsage()
		{
			var html = DashboardRender.RenderSubscriptionPanel(new LlmUsagePanelModel
			{
				Title = "Aino Inquiry Usage",
				CircleClass = "ui-icon circle-red",
				HeaderMsg = "Usage has been exceeded.",
				UsageContent = { ("Inquiries used / monthly allotment*", "1000 / 1000 (100 %)") },
				FooterMsg = "* Inquiries are pooled."
			});
			// The "rate-limited" class appears for this model but not for the empty one below.
			Assert.Contains("subscription-panel rate-limited", html);
			Assert.Contains("circle-red\"></span>Aino Inquiry Usage", html);
			Assert.Contains("Usage has been exceeded.", html);
			Assert.Contains("<th>Inquiries used / monthly allotment*</th><td>1000 / 1000 (100 %)</td>", html);
			Assert.Contains("* Inquiries are pooled.", html);
		}

		[Fact]
		public void EmptyModelsRenderBarePanels()
		{
			// With defaults, Enabled is false, so the panel gets "disabled"; Removable is false,
			// so there is no button.
			var summary = DashboardRender.RenderSummaryInstance(new SummaryInstanceModel());
			Assert.Contains("summary-instance disabled", summary);
			Assert.DoesNotContain("<button", summary);
			// With no sub-models, only the outer panel is rendered, with no headings.
			var none = DashboardRender.RenderInstancePanel(new InstanceViewModel());
			Assert.Contains("instance-panel", none);
			Assert.DoesNotContain("<h3>", none);
			// An empty scenario panel still has its "Processing" heading but no tables.
			var scenario = DashboardRender.RenderInstancePanel(new InstanceViewModel { ScenarioPanelModel = new ScenarioPanelModel() });
			Assert.Contains("Processing</h3>", scenario);
			Assert.DoesNotContain("<table>", scenario);
			// An empty usage panel still renders its table.
			var usage = DashboardRender.RenderSubscriptionPanel(new LlmUsagePanelModel());
			Assert.Contains("<table>", usage);
			Assert.DoesNotContain("rate-limited", usage);
		}

		[Fact]
		public void RenderFailureIsReturnedAsTheMessage()
		{
			// Removable makes the render parse InstanceId as a GUID; the FormatException's message
			// is returned as the HTML, so the test compares it with the message from parsing the
			// same string.
			var html = DashboardRender.RenderSummaryInstance(new SummaryInstanceModel { Removable = true, InstanceId = "not-a-guid" });
			Assert.Equal(Assert.Throws<FormatException>(() => Guid.Parse("not-a-guid")).Message, html);
		}
	}
}
