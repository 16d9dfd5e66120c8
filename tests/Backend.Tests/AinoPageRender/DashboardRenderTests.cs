/*
 * Checks the dashboard renderer's HTML for the system info, overall progress and embedding status
 * models by looking for fragments of the returned string. The views are read from the process's
 * current directory, so the constructor sets it to the test output folder before each test. The
 * missing-view test instead points it at an empty temporary folder and restores it in a finally
 * block. Default-constructed models are rendered too, to pin down what an unset value looks like.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CyviRel.Aino.PageRender;
using CyviRel.Aino.PageRender.Models;
using Xunit;

namespace Backend.Tests.AinoPageRender
{
	/// <summary>
	/// Renders 012's views, which DashboardRender reads from the current directory: the build copies them beside the
	/// assemblies, and each test starts there as the host would.
	/// </summary>
	public class DashboardRenderTests
	{
		public DashboardRenderTests()
		{
			// xUnit makes a new instance for each test, so this runs before every test. The
			// current directory belongs to the whole process, so anything else that changes it
			// while tests run in parallel can affect view loading here.
			Environment.CurrentDirectory = AppContext.BaseDirectory;
		}

		[Fact]
		public void SystemInfoShowsTheModel()
		{
			var html = DashboardRender.RenderSystemInfoView(new SystemInfoModel
			{
				ConnectionStatus = ConnectionStatus.OnlineNotAuthenticated,
				ConnectionStatusText = "Online, not signed in",
				ApplicationVersion = "25.12.3",
				ServerVersion = "25.12.9",
				VaultId = "{9A1B2C3D-0000-4000-8000-000000000042}",
				IsIndexConfigured = true,
				IsAinoInsightsLicensed = false,
				EndpointRegion = "eu-west"
			});
			// OnlineNotAuthenticated is expected to draw the yellow circle icon directly in front
			// of the status text.
			Assert.Contains("<span class=\"ui-icon circle-yellow\"></span>Online, not signed in", html);
			// Each model value must appear verbatim. The two booleans are rendered as Yes or No
			// inside their own table row.
			foreach (var text in new[] { "25.12.3", "25.12.9", "{9A1B2C3D-0000-4000-8000-000000000042}", "<th>Index configured</th><td>Yes</td>", "<th>Aino Insights licensed</th><td>No</td>", "eu-west" })
				Assert.Contains(text, html);
		}

		[Fact]
		public void OverallProgressDrawsOneBarPerDayScaledToTheMaximum()
		{
			var html = DashboardRender.RenderOverallProgressView(new OverallProgressModel
			{
				LastUpdatedHumanized = "5 minutes ago",
				RequestsPerDayExceptToday = new List<(string Label, int Value)> { ("Mon", 0), ("Tue", 5) },
				RequestsPerDayToday = ("Today", 200)
			});
			Assert.Contains("Last updated 5 minutes ago", html);
			// Two earlier days plus today give three bars, each 100/3 percent wide, which prints
			// as 33.333333333333336 for a double. The number of split pieces minus one is the
			// number of occurrences.
			Assert.Equal(3, html.Split("width:33.333333333333336%").Length - 1);
			// A zero value gets a fixed 4px bar, with its label lifted above the bar by the
			// negative margin.
			Assert.Contains("height:4px;background-color:#2f6fb5\"><span style=\"font-size:11px;display:block;margin-top:-16px\">0</span>", html);
			// A non-zero value gets a percentage height, with its label inside the bar in white.
			Assert.Contains("height:12%;background-color:#2f6fb5\"><span style=\"font-size:11px;display:block;margin-top:4px;color:#fff\">5</span>", html);
			// The largest value, 200, fills the full height that the others are scaled against.
			Assert.Contains("height:100%;background-color:#2f6fb5\"><span style=\"font-size:11px;display:block;margin-top:4px;color:#fff\">200</span>", html);
			// Bars keep the input order of the earlier days, and today comes last.
			Assert.True(html.IndexOf(">Mon<") < html.IndexOf(">Tue<") && html.IndexOf(">Tue<") < html.IndexOf(">Today<"));
		}

		[Fact]
		public void EmbeddingStatusShowsQueueAndOldestItem()
		{
			// A fixed UTC instant is used, and the expectation converts it to local time and
			// HTML-encodes it the same way the view does. That keeps the assertion independent of
			// the machine's time zone and culture.
			var oldest = new DateTimeOffset(2026, 1, 2, 3, 4, 5, TimeSpan.Zero);
			var html = DashboardRender.RenderEmbeddingStatusView(new EmbeddingStatusModel { ItemsInEmbedding = 750, OldestItemTimeStamp = oldest });
			Assert.Contains("<span class=\"ui-icon circle-yellow\"></span>", html);
			Assert.Contains("750 items are awaiting processing.", html);
			Assert.Contains("Oldest waiting item: " + System.Text.Encodings.Web.HtmlEncoder.Default.Encode(oldest.ToLocalTime().ToString()), html);
		}

		[Fact]
		public void EmptyModelsShowUnknowns()
		{
			// A default model has neither a count nor a timestamp, so the grey circle, "Unknown"
			// and a dash are shown instead.
			var embedding = DashboardRender.RenderEmbeddingStatusView(new EmbeddingStatusModel());
			Assert.Contains("<span class=\"ui-icon circle-grey\"></span>", embedding);
			Assert.Contains("<p>Unknown</p>", embedding);
			Assert.Contains("Oldest waiting item: -", embedding);
			// In a default system info model the status text is empty, so the grey circle closes
			// the cell, and the false flags render as No.
			var system = DashboardRender.RenderSystemInfoView(new SystemInfoModel());
			Assert.Contains("<span class=\"ui-icon circle-grey\"></span></td>", system);
			Assert.Contains("<th>Index configured</th><td>No</td>", system);
		}

		[Fact]
		public void MissingViewThrows()
		{
			// A fresh, empty temporary folder guarantees that no view file can be found there.
			var empty = Directory.CreateTempSubdirectory().FullName;
			try
			{
				Environment.CurrentDirectory = empty;
				var error = Assert.Throws<FileNotFoundException>(() => DashboardRender.RenderSystemInfoView(new SystemInfoModel()));
				// The exception message carries the full path that was tried: the current
				// directory joined with the view's file name.
				Assert.Contains(Path.Combine(empty, "SystemInfo.cshtml"), error.Message);
			}
			finally
			{
				// Restoring the directory in finally keeps a failed assertion from leaving the
				// process pointed at the empty folder. Because the folder stays empty, the
				// non-recursive Delete is enough.
				Environment.CurrentDirectory = AppContext.BaseDirectory;
				Directory.Delete(empty);
			}
		}
	}
}
