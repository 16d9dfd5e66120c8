using System;
using System.Linq;
using CyviRel.AinoMetadataBulk.BatchProcessor.Components;
using CyviRel.BatchProcessor.Models;
using CyviRelAPI;
using Xunit;

namespace Backend.Mono.Tests.AinoMetadataBulk
{
	/// <summary>The bulk metadata agent's jobs, as the vault server stand-in hosts it, against the metadata-queue API stand-in.</summary>
	public class AinoMetadataBulkJobTests : IDisposable
	{
		private readonly AinoMetadataBulkHost host = new AinoMetadataBulkHost(TimeSpan.FromMilliseconds(300));

		public void Dispose() => host.Dispose();

		[Fact]
		public void StartSendsTheDocumentsInBatchesAndWritesTheResultsToThem()
		{
			var a = host.AddDocument("A", "Invoice from Acme");
			var b = host.AddDocument("B", "Contract with Beta");
			var c = host.AddDocument("C", "Minutes of the board");
			host.Start();
			host.Create("invoices", AinoMetadataBulkHost.Configuration("Invoices", "PD.Summary"));

			host.Call("invoices", "ActionStartCmd");

			Assert.True(AinoMetadataBulkHost.WaitFor(() => new[] { a, b, c }.All(o => host.Properties(o).SearchForProperty(AinoMetadataBulkHost.Summary) != null), TimeSpan.FromSeconds(60)),
				"The summaries were not written.");
			Assert.Equal("Invoice from Acme", host.Properties(a).SearchForProperty(AinoMetadataBulkHost.Summary).Value.DisplayValue);
			Assert.Equal("Minutes of the board", host.Properties(c).SearchForProperty(AinoMetadataBulkHost.Summary).Value.DisplayValue);
			// Two jobs a batch at most: three documents make two batches.
			Assert.Equal(2, host.QueueApi.Jobs.Select(j => j.BatchId).Distinct().Count());
			var model = (AmbInstanceModel)host.Service.InstanceModelManager.GetInstanceModel("invoices");
			Assert.Equal(RunStateEnum.Running, model.State.RunState);
			Assert.True(AinoMetadataBulkHost.WaitFor(() => host.QueueApi.Jobs.All(j => j.VaultState == CyviRel.AinoMetadataClient.Model.Job.JobVaultState.Success), TimeSpan.FromSeconds(30)));
		}
	}
}
