using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.AinoMetadataBulk.BatchProcessor.Components;
using CyviRel.AinoMetadataBulk.BatchProcessor.Components.State;
using CyviRel.AinoMetadataClient.Model.Job;
using CyviRel.BatchProcessor.Models;
using CyviRelAPI;
using Xunit;

namespace Backend.Mono.Tests.AinoMetadataBulk
{
	/// <summary>The bulk metadata agent's jobs, as the vault server stand-in hosts it, against the metadata-queue API stand-in.</summary>
	[Collection(AinoMetadataBulkCollection.Name)]
	public class AinoMetadataBulkJobTests
	{
		/// <summary>
		/// This host is shared with every other test in the collection, so anything a test adds
		/// stays for the tests that run after it.
		/// </summary>
		private readonly AinoMetadataBulkHost host;
		/// <summary>
		/// xUnit makes a new test object for each fact, so every test gets a class of its own for
		/// its documents and configuration.
		/// </summary>
		private readonly int cls;
		/// <summary>
		/// This is also new for each test, so commands and state lookups never reach another test's
		/// instance.
		/// </summary>
		private readonly string instance = AinoMetadataBulkHost.NewInstance();

		public AinoMetadataBulkJobTests(StartedAinoMetadataBulkHost fixture)
		{
			host = fixture.Host;
			cls = host.NewClass();
		}

		/// <summary>
		/// The lambdas given to InApplication call these helpers with the instance that
		/// InApplication hands them, rather than with this object's fields.
		/// </summary>
		private static AmbInstanceModel Model(string instance) => AinoMetadataBulkHost.Model(instance);

		/// <summary>
		/// The cast reaches Count, CompletionTime and MetadataBatches, which the evaluation tests
		/// read.
		/// </summary>
		private static AmbEvaluationState Evaluation(string instance) => (AmbEvaluationState)Model(instance).State.EvaluationState;

		/// <summary>
		/// This returns null while the property is absent, which is the condition the WaitFor loops
		/// poll on.
		/// </summary>
		private string Summary(ObjVer objVer) => host.Properties(objVer).SearchForProperty(AinoMetadataBulkHost.Summary)?.Value.DisplayValue;

		[Fact]
		public void StartSendsTheDocumentsInBatchesAndWritesTheResultsToThem()
		{
			var a = host.AddDocument(cls, "A", "Invoice from Acme");
			var b = host.AddDocument(cls, "B", "Contract with Beta");
			var c = host.AddDocument(cls, "C", "Minutes of the board");
			host.Create(instance, AinoMetadataBulkHost.Configuration("Invoices", cls, "PD.Summary"));

			host.Call(instance, "ActionStartCmd");

			// WaitFor returns false when time runs out, so a timeout fails the test with the
			// message instead of hanging it.
			Assert.True(AinoMetadataBulkHost.WaitFor(() => new[] { a, b, c }.All(o => Summary(o) != null), TimeSpan.FromSeconds(60)), "The summaries were not written.");
			Assert.Equal("Invoice from Acme", Summary(a));
			Assert.Equal("Minutes of the board", Summary(c));
			// Two jobs a batch at most: three documents make two batches.
			var jobs = host.QueueApi.Jobs.Where(j => new[] { a, b, c }.Any(o => o.ID == host.QueueApi.ObjVerOf(j).ID)).ToList();
			// The jobs are filtered by object ID because the queue also holds the jobs of earlier
			// tests.
			Assert.Equal(3, jobs.Count);
			Assert.Equal(2, jobs.Select(j => j.BatchId).Distinct().Count());
			// Start leaves the run Running after its jobs are written, unlike Evaluate, which
			// stops.
			Assert.Equal(RunStateEnum.Running, host.InApplication(i => Model(i).State.RunState, instance));
			// The vault state is reported after the write, so this waits for it rather than
			// reading it once.
			Assert.True(AinoMetadataBulkHost.WaitFor(() => jobs.All(j => host.QueueApi.Jobs.Single(k => k.JobId == j.JobId).VaultState == JobVaultState.Success), TimeSpan.FromSeconds(30)));
		}

		[Fact]
		public void AWriteTheVaultRefusesOnceIsMadeFromTheQueue()
		{
			var document = host.AddDocument(cls, "A", "Invoice from Acme");
			int attempts = 0;
			// Only the first BeforeSetProperties for this document throws; later attempts pass, so
			// a summary that appears proves a retried write.
			host.Server.Store.InstallEventHandlers(new object(), new[] { MFEventHandlerType.MFEventHandlerBeforeSetProperties }, (type, vault, objVer) =>
			{
				// Interlocked.Increment returns the new count, and the handler can run on more
				// than one thread, so exactly one call sees 1.
				if (objVer.ID == document.ID && System.Threading.Interlocked.Increment(ref attempts) == 1)
					throw new InvalidOperationException("Refused.");
			});
			host.Create(instance, AinoMetadataBulkHost.Configuration("Retried", cls, "PD.Summary"));

			host.Call(instance, "ActionStartCmd");

			Assert.True(AinoMetadataBulkHost.WaitFor(() => Summary(document) != null, TimeSpan.FromSeconds(60)), "The queued write was not made.");
		}

		[Fact]
		public void AWriteTheVaultRefusesIsReportedAsFailed()
		{
			var document = host.AddDocument(cls, "A", "Invoice from Acme");
			// This reads the queue again on each call and gives null until the job exists.
			JobStatus Job() => host.QueueApi.Jobs.SingleOrDefault(j => host.QueueApi.ObjVerOf(j).ID == document.ID);
			int attempts = 0;
			var batchReported = DateTime.MinValue;
			// The vault refuses the document's changes: the write fails, and so does the write queued after it, which
			// waits for the batch's report of the first.
			host.Server.Store.InstallEventHandlers(new object(), new[] { MFEventHandlerType.MFEventHandlerBeforeSetProperties }, (type, vault, objVer) =>
			{
				if (objVer.ID != document.ID)
					return;
				// On the second attempt, the handler waits for the first failure to be reported
				// and records when that happened. It throws either way, so every write of the
				// document fails.
				if (System.Threading.Interlocked.Increment(ref attempts) == 2 && AinoMetadataBulkHost.WaitFor(() => Job()?.VaultState == JobVaultState.UnknownFailure, TimeSpan.FromSeconds(30)))
					batchReported = Job().LastUpdated;
				throw new InvalidOperationException("Refused.");
			});
			host.Create(instance, AinoMetadataBulkHost.Configuration("Refused", cls, "PD.Summary"));

			host.Call(instance, "ActionStartCmd");

			// batchReported stays MinValue if the wait above timed out, which makes this fail. A
			// later LastUpdated shows a second report, for the queued write.
			Assert.True(AinoMetadataBulkHost.WaitFor(() => batchReported > DateTime.MinValue && Job().LastUpdated > batchReported, TimeSpan.FromSeconds(60)), "The queued write was not reported.");
			Assert.Equal(JobVaultState.UnknownFailure, Job().VaultState);
			Assert.Null(Summary(document));
		}

		[Fact]
		public void SavedConfigurationIsStoredAndAppliedAndARefusedOneIsNot()
		{
			host.Create(instance, AinoMetadataBulkHost.Configuration("Invoices", cls, "PD.Summary"));
			var changed = AinoMetadataBulkHost.Configuration("Invoices", cls, "PD.Summary");
			changed.Description = "Summaries of invoices";
			changed.OverwriteValues = true;

			host.Call(instance, "SaveConfiguration", new Dictionary<string, object> { { "text", Newtonsoft.Json.JsonConvert.SerializeObject(changed) } });

			// The saved configuration's OverwriteValues is true, so the stored model has taken it.
			Assert.True(host.InApplication(i => Model(i).ConfigCanBeNull.OverwriteValues, instance));
			var nameless = AinoMetadataBulkHost.Configuration("", cls, "PD.Summary");
			var refused = Assert.ThrowsAny<Exception>(() =>
				host.Call(instance, "SaveConfiguration", new Dictionary<string, object> { { "text", Newtonsoft.Json.JsonConvert.SerializeObject(nameless) } }));
			// The message is matched from "isplay name", so either case of its first letter
			// passes.
			Assert.Contains("isplay name", refused.Message);
			// The nameless configuration never sets OverwriteValues, so the value still being true
			// shows the refused save left the stored configuration as it was.
			Assert.True(host.InApplication(i => Model(i).ConfigCanBeNull.OverwriteValues, instance));
		}

		[Fact]
		public void AStoredConfigurationWithErrorsLeavesTheOthersLoadedAtStart()
		{
			// A host of its own: the configurations are stored before the application starts, the one with errors first.
			using (var restarted = new AinoMetadataBulkHost())
			{
				var broken = AinoMetadataBulkHost.Configuration("Broken", restarted.NewClass(), "PD.Summary");
				// A batch size of zero is the error in this configuration.
				broken.JobsPerBatch = 0;
				var values = new NamedValues();
				// The keys are the instance names; "00000000…" sorts before "ffffffff…", which
				// puts the broken configuration first.
				values["00000000-0000-0000-0000-000000000001"] = Newtonsoft.Json.JsonConvert.SerializeObject(broken);
				values["ffffffff-0000-0000-0000-000000000001"] = Newtonsoft.Json.JsonConvert.SerializeObject(AinoMetadataBulkHost.Configuration("Sound", restarted.NewClass(), "PD.Summary"));
				// These are written to named value storage before Start, so they are loaded as
				// stored configurations when the application starts.
				restarted.Vault.NamedValueStorageOperations.SetNamedValues(MFNamedValueType.MFSystemAdminConfiguration,
					$"{CyviRel.AinoMetadataBulk.Application.AppGuid:D}.{AmbService.ServiceGuid:D}.Configurations", values);

				restarted.Start();

				// The sound configuration has a component even though the broken one came before
				// it.
				Assert.True(restarted.InApplication(i => AinoMetadataBulkHost.Service.HasComponent<AmbComponent>(i), "ffffffff-0000-0000-0000-000000000001"));
			}
		}

		[Fact]
		public void EvaluateCountsTheJobsWritesNothingAndCompletes()
		{
			var a = host.AddDocument(cls, "A", "Invoice from Acme");
			host.AddDocument(cls, "B", "Contract with Beta");
			// A null third argument makes a document without files.
			host.AddDocument(cls, "C", null);
			host.Create(instance, AinoMetadataBulkHost.Configuration("Invoices", cls, "PD.Summary"));

			host.Call(instance, "ActionEvaluateCmd");

			// CompletionTime stays MinValue until the evaluation ends.
			Assert.True(AinoMetadataBulkHost.WaitFor(() => host.InApplication(i => Evaluation(i).CompletionTime, instance) > DateTime.MinValue, TimeSpan.FromSeconds(30)), "The evaluation did not complete.");
			// The document without files makes no job.
			Assert.Equal(2, host.InApplication(i => Evaluation(i).Count, instance));
			Assert.Equal(2u, host.InApplication(i => Evaluation(i).MetadataBatches.JobsTotal, instance));
			// Evaluating queues no job for the documents it counts.
			Assert.DoesNotContain(host.QueueApi.Jobs, j => host.QueueApi.ObjVerOf(j).ID == a.ID);
			Assert.Null(Summary(a));
			// The evaluation's run ends: its panel shows what it found and Start is offered.
			Assert.Equal(RunStateEnum.Stopped, host.InApplication(i => Model(i).State.RunState, instance));
			var dashboard = host.Call(instance, "GetDashboard");
			Assert.Contains("Evaluation completed (2 found)", dashboard);
			Assert.Contains("data-command=\"ActionStartCmd\"", dashboard);
		}

		[Fact]
		public void PausePlayStopStartAndRestartChangeTheRun()
		{
			host.AddDocument(cls, "A", "Invoice from Acme");
			host.Create(instance, AinoMetadataBulkHost.Configuration("Invoices", cls, "PD.Summary"));
			host.Call(instance, "ActionStartCmd");

			host.Call(instance, "ActionPauseCmd");
			Assert.Equal(RunStateEnum.Paused, host.InApplication(i => Model(i).State.RunState, instance));
			// Pausing also sets the scheduled-pause flag.
			Assert.True(host.InApplication(i => Model(i).State.IsInScheduledPause, instance));

			host.Call(instance, "ActionPlayCmd");
			Assert.Equal(RunStateEnum.Running, host.InApplication(i => Model(i).State.RunState, instance));

			// Stopped, the panel offers Start, and Start runs the scenario again.
			host.Call(instance, "ActionStopScenarioCmd");
			Assert.Equal(RunStateEnum.Stopped, host.InApplication(i => Model(i).State.RunState, instance));
			// This document is added after Stop, so a summary on it can only come from the second
			// Start.
			var b = host.AddDocument(cls, "B", "Contract with Beta");
			host.Call(instance, "ActionStartCmd");
			Assert.True(AinoMetadataBulkHost.WaitFor(() => Summary(b) != null, TimeSpan.FromSeconds(60)), "Start after Stop did not run.");

			host.Call(instance, "ActionRestartCmd");
			Assert.Equal(RunStateEnum.Stopped, host.InApplication(i => Model(i).State.RunState, instance));
			// Restart leaves the run stopped with its scenario state emptied.
			Assert.Equal(0, host.InApplication(i => Model(i).State.ScenarioState.Count, instance));
		}

		[Fact]
		public void SummaryAndInstanceDashboardsRender()
		{
			var a = host.AddDocument(cls, "A", "Invoice from Acme");
			var configuration = AinoMetadataBulkHost.Configuration("Invoices", cls, "PD.Summary");
			// Metric logs are switched on so the instance dashboard includes the metrics panel
			// checked below.
			configuration.ShowMetricLogs = true;
			host.Create(instance, configuration);
			host.Call(instance, "ActionStartCmd");
			Assert.True(AinoMetadataBulkHost.WaitFor(() => Summary(a) != null, TimeSpan.FromSeconds(30)));

			// An empty instance asks for the summary dashboard across all instances.
			var summary = host.Call("", "GetDashboard");
			var dashboard = host.Call(instance, "GetDashboard");

			Assert.Contains("Invoices", summary);
			Assert.Contains("Invoices", dashboard);
			Assert.Contains("Processing metadata suggestions", dashboard);
			// The metrics panel is 021's.
			Assert.Contains("AmbActor.Rehearse total invokes: 1", dashboard);
		}

		[Fact]
		public void ValueListSyncSendsTheListsItemsAndStartThenFillsTheLookups()
		{
			var a = host.AddDocument(cls, "A", "Invoice from Acme");
			var b = host.AddDocument(cls, "B", "Contract with Beta");
			var configuration = AinoMetadataBulkHost.Configuration("Categories", cls, "PD.Category");
			host.Create(instance, configuration);
			// A saved configuration has the synchronization run again (30 seconds on).
			host.Call(instance, "SaveConfiguration", new Dictionary<string, object> { { "text", Newtonsoft.Json.JsonConvert.SerializeObject(configuration) } });

			// The wait allows 90 seconds because the sync runs 30 seconds after the save. The list
			// is expected to send three items.
			Assert.True(AinoMetadataBulkHost.WaitFor(() => host.QueueApi.ValueListItems.TryGetValue(AinoMetadataBulkHost.CategoryList, out var items) && items.Count == 3,
				TimeSpan.FromSeconds(90)), "The value list's items were not sent.");
			Assert.Equal("Contract", host.QueueApi.ValueListItems[AinoMetadataBulkHost.CategoryList][2]);
			// Start is called only after the list is indexed, so the lookups can be filled.
			Assert.True(AinoMetadataBulkHost.WaitFor(() => host.InApplication(_ => AinoMetadataBulkHost.Service.VaultApplicationValueListIndexed(AinoMetadataBulkHost.CategoryList)), TimeSpan.FromSeconds(10)));

			host.Call(instance, "ActionStartCmd");

			Assert.True(AinoMetadataBulkHost.WaitFor(() => host.Properties(b).SearchForProperty(AinoMetadataBulkHost.Category) != null, TimeSpan.FromSeconds(60)));
			// The two documents are expected to get different items of the list.
			Assert.Equal(1, host.Properties(a).SearchForProperty(AinoMetadataBulkHost.Category).Value.GetLookupID());
			Assert.Equal(2, host.Properties(b).SearchForProperty(AinoMetadataBulkHost.Category).Value.GetLookupID());
		}

		[Fact]
		public void SubscriptionStatusShowsTheRateLimit()
		{
			host.Create(instance, AinoMetadataBulkHost.Configuration("Usage", cls, "PD.Summary"));

			// The rate limit arrives with the subscription state, so this polls for up to 40
			// seconds.
			Assert.True(AinoMetadataBulkHost.WaitFor(() => host.InApplication(_ => AinoMetadataBulkHost.Service.SubscriptionState().RateLimitStats.MaxInquiryCount) == 1000, TimeSpan.FromSeconds(40)));
			// The summary dashboard shows usage against the limit of 1000.
			Assert.Contains(" / 1000 (", host.Call("", "GetDashboard"));
		}
	}
}
