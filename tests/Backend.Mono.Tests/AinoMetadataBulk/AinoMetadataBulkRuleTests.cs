/*
 * Tests of the bulk metadata agent's rules, run against one started host shared by the test
 * collection. Each test takes a fresh instance name and a new class from the host, builds a
 * configuration with AinoMetadataBulkHost.Configuration, creates it with host.Create and drives it
 * through host.Call commands such as ActionStartCmd. State inside the application is read back
 * through InApplication with Model, and asynchronous outcomes are polled with WaitFor for up to 30
 * seconds. Tests that change a host setting (the API key or the queue URI) restore it in a finally
 * block, because later tests use the same host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AinoMetadataQueueApi;
using CyviRel.AinoMetadataBulk.BatchProcessor.Components;
using CyviRel.AinoMetadataBulk.BatchProcessor.Configuration;
using CyviRel.AinoMetadataBulk.BatchProcessor.Scenarios;
using CyviRel.BatchProcessor.Configuration;
using CyviRel.Extensibility.IntelligenceServices;
using CyviRelAPI;
using Xunit;

namespace Backend.Mono.Tests.AinoMetadataBulk
{
	/// <summary>The rules the bulk metadata agent's jobs rest on: configuration checks, batch limits, suggestion filtering, human review, retries.</summary>
	[Collection(AinoMetadataBulkCollection.Name)]
	public class AinoMetadataBulkRuleTests
	{
		/// <summary>
		/// Comes from the collection fixture and is shared with the other tests of the collection,
		/// so it is never disposed here.
		/// </summary>
		private readonly AinoMetadataBulkHost host;
		/// <summary>
		/// xUnit builds a new test class instance for every test, so each test gets its own class
		/// for the documents it adds and the configurations it creates.
		/// </summary>
		private readonly int cls;
		private readonly string instance = AinoMetadataBulkHost.NewInstance();

		public AinoMetadataBulkRuleTests(StartedAinoMetadataBulkHost fixture)
		{
			host = fixture.Host;
			cls = host.NewClass();
		}

		/// <summary>
		/// Gives null when the instance has no model; ConfigurationsBreakingARuleAreRefused relies
		/// on this to show that refused configurations leave nothing behind.
		/// </summary>
		private static AmbInstanceModel Model(string instance) => AinoMetadataBulkHost.Model(instance);

		[Fact]
		public void ConfigurationsBreakingARuleAreRefused()
		{
			var noBatches = AinoMetadataBulkHost.Configuration("No batches", cls, "PD.Summary");
			// Zero jobs per batch breaks the "1 or greater" rule, so creation throws.
			noBatches.JobsPerBatch = 0;
			Assert.Contains("1 or greater", Assert.ThrowsAny<Exception>(() => host.Create(instance, noBatches)).Message);

			var textReview = AinoMetadataBulkHost.Configuration("Text review", cls, "PD.Summary");
			textReview.HilConfiguration.HilEnabled = true;
			// Human review must write to a value-list property, and PD.Summary is a text property,
			// so this configuration is refused.
			textReview.HilConfiguration.HilProperty.PropertyIdentifier = "PD.Summary";
			textReview.HilConfiguration.HilProperty.TargetValueList = "Categories";
			textReview.HilConfiguration.HilProperty.Value = "Review needed";
			Assert.Contains("not value-list based", Assert.ThrowsAny<Exception>(() => host.Create(instance, textReview)).Message);

			// With the key removed, creation fails with a message that points to the Advanced
			// Vault Settings; the finally block puts the key back for the other tests.
			host.SetSetting("AinoApiKey", null);
			try
			{
				Assert.Contains("Advanced Vault Settings", Assert.ThrowsAny<Exception>(() =>
					host.Create(instance, AinoMetadataBulkHost.Configuration("No key", cls, "PD.Summary"))).Message);
			}
			finally
			{
				host.SetSetting("AinoApiKey", AinoMetadataBulkHost.ApiKey);
			}
			// None of the three refused creations left a model for the instance.
			Assert.True(host.InApplication(i => Model(i) == null, instance));
		}

		[Fact]
		public void ARefusedApiKeyIsReportedAndTheHostStays()
		{
			// A host of its own: the subscription's status is asked with the key the application started with.
			using (var refused = new AinoMetadataBulkHost())
			{
				refused.SetSetting("AinoApiKey", "key-refused");
				refused.Start();
				var configuration = AinoMetadataBulkHost.Configuration("Refused", refused.NewClass(), "PD.Summary");
				// Creation goes through with the refused key; only the later SaveConfiguration,
				// which asks for the subscription's status, reports it as unauthorized.
				refused.Create(instance, configuration);

				var error = Assert.ThrowsAny<Exception>(() => refused.Call(instance, "SaveConfiguration",
					new Dictionary<string, object> { { "text", Newtonsoft.Json.JsonConvert.SerializeObject(configuration) } }));

				Assert.Contains("unauthorized", error.Message);
				// The dashboard still answers, with an "Unable to retrieve" text instead of an
				// exception, so the host keeps running after the refusal.
				Assert.Contains("Unable to retrieve", refused.Call("", "GetDashboard"));
			}
		}

		[Fact]
		public void AtMostMaxBatchesAreMadeAndFurtherJobsJoinThem()
		{
			var documents = Enumerable.Range(1, 5).Select(i => host.AddDocument(cls, "D" + i, "Note " + i)).ToList();
			var configuration = AinoMetadataBulkHost.Configuration("Notes", cls, "PD.Summary");
			// Five jobs at two per batch would need three batches; with the cap at one, all five
			// must join the single batch.
			configuration.MaxBatches = 1;
			configuration.JobsPerBatch = 2;
			host.Create(instance, configuration);

			host.Call(instance, "ActionStartCmd");

			Assert.True(AinoMetadataBulkHost.WaitFor(() => host.InApplication(i => Model(i).AmbState.AmbScenarioState.MetadataBatches.JobsActual, instance) == 5, TimeSpan.FromSeconds(30)));
			// The queue server is shared, so only the jobs for this test's five documents are
			// counted.
			var jobs = host.QueueApi.Jobs.Where(j => documents.Any(d => d.ID == host.QueueApi.ObjVerOf(j).ID)).ToList();
			Assert.Single(jobs.Select(j => j.BatchId).Distinct());
			Assert.Equal(1, host.InApplication(i => Model(i).AmbState.AmbScenarioState.MetadataBatches.BatchesLocal.Count, instance));
		}

		[Fact]
		public void SuggestionsBelowTheThresholdOrBeyondTheStrategyAreDropped()
		{
			var document = host.AddDocument(cls, "A", "Invoice");
			var ovap = host.Vault.ObjectOperations.GetLatestObjectVersionAndProperties(document.ObjID, true);
			var scenario = new AinoMetadataScenarioConfiguration();
			// Summary keeps only the single most confident suggestion that reaches High.
			scenario.PropertiesAndStrategies.Add(new PropertyAndStrategySelection { Property = "PD.Summary", Threshold = ConfidenceThreshold.High, Strategy = MultipleSuggestionsStrategy.HighestConfidence });
			// The Nothing strategy with more than one suggestion keeps none: Category's 0.9 and
			// 0.8 are both dropped.
			scenario.PropertiesAndStrategies.Add(new PropertyAndStrategySelection { Property = "PD.Category", Threshold = ConfidenceThreshold.Low, Strategy = MultipleSuggestionsStrategy.Nothing });
			// Region keeps every suggestion that reaches Medium; the assertions require 0.7 and
			// 0.6 to reach it and 0.3 to fall below it.
			scenario.PropertiesAndStrategies.Add(new PropertyAndStrategySelection { Property = "PD.Region", Threshold = ConfidenceThreshold.Medium, Strategy = MultipleSuggestionsStrategy.All });
			MetadataSuggestion Text(int property, string text, double confidence) =>
				new TextValueMetadataSuggestion("", text, confidence, true, "") { CustomData = new Dictionary<string, string> { { "PropertyDefId", property.ToString() } } };
			MetadataSuggestion Item(int property, int item, double confidence) =>
				new VaultReferenceMetadataSuggestion("", new ObjID { ID = item }, confidence, true, "") { CustomData = new Dictionary<string, string> { { "PropertyDefId", property.ToString() } } };
			var result = new MetadataResult(new[]
			{
				Text(AinoMetadataBulkHost.Summary, "low", 0.6), Text(AinoMetadataBulkHost.Summary, "high", 0.9), Text(AinoMetadataBulkHost.Summary, "higher", 0.95),
				Item(AinoMetadataBulkHost.Category, 1, 0.9), Item(AinoMetadataBulkHost.Category, 2, 0.8),
				Item(AinoMetadataBulkHost.Region, 1, 0.7), Item(AinoMetadataBulkHost.Region, 2, 0.6), Item(AinoMetadataBulkHost.Region, 3, 0.3)
			});

			// Works on the result in memory, with no job or queue involved.
			var filtered = AinoMetadataScenarioConfiguration.FilterSuggestions(host.Vault, result, ovap, scenario).Suggestions;

			// Summary: only the highest of those reaching High; Category: several, so none; Region: all reaching Medium.
			Assert.Equal(new[] { "higher" }, filtered.OfType<TextValueMetadataSuggestion>().Select(s => s.DisplayValue));
			// Items 1 and 2 could come from Category or Region; the next assertion shows they are
			// Region's.
			Assert.Equal(new[] { 1, 2 }, filtered.OfType<VaultReferenceMetadataSuggestion>().Select(s => s.ObjId.ID).OrderBy(i => i));
			Assert.All(filtered.OfType<VaultReferenceMetadataSuggestion>(), s => Assert.Equal(AinoMetadataBulkHost.Region.ToString(), s.CustomData["PropertyDefId"]));
		}

		[Fact]
		public void HumanReviewMarksEveryObjectWritten()
		{
			var document = host.AddDocument(cls, "A", "Invoice from Acme");
			var configuration = AinoMetadataBulkHost.Configuration("Reviewed", cls, "PD.Summary");
			configuration.HilConfiguration.HilEnabled = true;
			configuration.HilConfiguration.HilProperty.PropertyIdentifier = "PD.Review";
			configuration.HilConfiguration.HilProperty.TargetValueList = "Categories";
			configuration.HilConfiguration.HilProperty.Value = "Review needed";
			host.Create(instance, configuration);

			host.Call(instance, "ActionStartCmd");

			// Waits until the summary has been written, then checks that the review property was
			// set on the same object.
			Assert.True(AinoMetadataBulkHost.WaitFor(() => host.Properties(document).SearchForProperty(AinoMetadataBulkHost.Summary) != null, TimeSpan.FromSeconds(30)));
			Assert.Equal(3, host.Properties(document).SearchForProperty(AinoMetadataBulkHost.Review).Value.GetLookupID());
		}

		[Fact]
		public void StartWaitsForTheValueListsToBeSynchronized()
		{
			host.AddDocument(cls, "A", "North");
			host.Create(instance, AinoMetadataBulkHost.Configuration("Regions", cls, "PD.Region"));

			try
			{
				// PD.Region is value-list based and its lists have not been synchronized yet, so
				// the start command is refused.
				var refused = Assert.ThrowsAny<Exception>(() => host.Call(instance, "ActionStartCmd"));

				Assert.Contains("not yet synchronized", refused.Message);
				Assert.NotEqual(CyviRel.BatchProcessor.Models.RunStateEnum.Running, host.InApplication(i => Model(i).State.RunState, instance));
			}
			finally
			{
				// Every enabled instance's lists must be synchronized before any starts: the instance goes.
				host.Call(instance, "RemoveConfiguration");
			}
		}

		[Fact]
		public void AConfiguredPropertyTheVaultNoLongerHasIsLeftOutOfTheValueListSync()
		{
			// The configuration names PD.Gone, which the vault lacks, and PD.Category; only
			// PD.Category is counted, so the result is 1.
			Assert.Equal(1, host.InApplication(_ => AinoMetadataBulkHost.Service.ValueListPropertiesTaken(
				AinoMetadataBulkHost.Configuration("Gone", 0, "PD.Gone", "PD.Category"))));
		}

		[Fact]
		public void JobsRefusedForTheQuotaAreRetriedAndThenLeft()
		{
			var documents = Enumerable.Range(1, 3).Select(i => host.AddDocument(cls, "Q" + i, "Quota " + i)).ToList();
			// A queue server for this test alone; by the assertions below, it accepts only two of
			// the three jobs.
			using (var limited = new QueueApiServer(AinoMetadataBulkHost.FreePort(), new[] { AinoMetadataBulkHost.ApiKey }, 2, TimeSpan.Zero))
			{
				limited.Start();
				// Points the host at the limited server; the finally block points it back to the
				// shared queue.
				host.SetSetting("AinoMetadataBulkUri", limited.Endpoint);
				try
				{
					var configuration = AinoMetadataBulkHost.Configuration("Quota", cls, "PD.Summary");
					// Three jobs per batch puts all three documents in one batch, so the refusal
					// happens inside a batch.
					configuration.JobsPerBatch = 3;
					// After three attempts the refused job is left, so exactly two documents end
					// up with a summary and the third stays without one.
					configuration.MaxJobAttempts = 3;
					host.Create(instance, configuration);

					host.Call(instance, "ActionStartCmd");

					Assert.True(AinoMetadataBulkHost.WaitFor(() => host.InApplication(i => Model(i).AmbState.AmbScenarioState.MetadataBatches.JobsActual, instance) == 2, TimeSpan.FromSeconds(30)));
					Assert.Equal(2, limited.Jobs.Count);
					Assert.True(AinoMetadataBulkHost.WaitFor(() => documents.Count(d => host.Properties(d).SearchForProperty(AinoMetadataBulkHost.Summary) != null) == 2, TimeSpan.FromSeconds(30)));
				}
				finally
				{
					host.SetSetting("AinoMetadataBulkUri", host.QueueApi.Endpoint);
				}
			}
		}
	}
}
