/*
 * Tests three parts of the external connector host: how DataItemCache pages items out of an
 * IExternalObjectTypeConnection, how a RemoteOperationContext survives binary serialization, and
 * how dashboard parts load their embedded resources. NumberSource is a small in-memory connection
 * that records every batch size the cache asks for, so a test can check both the items read and
 * the requests that fetched them. ReadAll reads a cache the way a consumer does: MoveFirst, then
 * MoveNext until it returns false, taking column 0 of each item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting;
using CyviRel.ExternalConnectorHost.GroundLink;
using CyviRel.ExternalConnectorHost.UIDashboards;
using CyviRelAPI;
using Xunit;

namespace Backend.Mono.Tests.ExternalConnectorHost
{
	/// <summary>The rules of the connector host's pieces that the service hosts and agents rest on.</summary>
	public class HostingRulesTests
	{
		/// <summary>A source of numbered items that hands them out in the batches asked for.</summary>
		private class NumberSource : IExternalObjectTypeConnection
		{
			/// <summary>
			/// Number of items the source holds; their values run from 0 to total - 1.
			/// </summary>
			private readonly int total;
			/// <summary>
			/// Index of the next item to hand out; GetFirstItems resets it to 0, so each
			/// enumeration starts over from the first item.
			/// </summary>
			private int next;
			/// <summary>
			/// Every maxItems requested, in call order, including a final request that returns
			/// fewer items; it is never cleared, so counts add up across caches that share one
			/// source.
			/// </summary>
			public List<int> BatchSizes { get; } = new List<int>();

			public NumberSource(int total, int? batchSize)
			{
				this.total = total;
				// The batch size is passed on unchanged, so the cache sees a null or zero declared
				// size just as the test gives it.
				Declaration = new ExternalObjectTypeDeclaration { GetItemBatchSize = batchSize };
			}

			public ExternalObjectTypeDeclaration Declaration { get; }

			public List<DataItem> GetFirstItems(int maxItems, out bool moreAvailable)
			{
				next = 0;
				return GetMoreItems(maxItems, out moreAvailable);
			}

			public List<DataItem> GetMoreItems(int maxItems, out bool moreAvailable)
			{
				BatchSizes.Add(maxItems);
				// Takes maxItems but never runs past total: with total 7, next 6 and maxItems 3,
				// Min gives a count of 1 and the single item 6; when next equals total the count
				// is 0 and the list is empty.
				var items = Enumerable.Range(next, Math.Min(maxItems, total - next)).Select(i =>
				{
					var item = new DataItem();
					item.Values[0] = i;
					return item;
				}).ToList();
				next += items.Count;
				// Turns false once the last item is out, which stops the cache from asking again:
				// 7 items in batches of 3 come as 3, 3 and 1, and only the third call reports no
				// more.
				moreAvailable = next < total;
				return items;
			}

			public bool PlaceholderOnly => false;
			public void PrepareForDataRetrieval() { }
			public void SetColumnsToRetrieve(int[] columnOrdinals) { }
			public List<ColumnDefinition> GetAvailableColumns() => null;
			public int GetItemCount() => total;
			public bool CanGetOneItem() => false;
			public DataItem GetOneItem(int columnOrdinalExtId, string externalId) => null;
			public void SetMaxItemsToRetrieve(int maxItemsToRetrieve) { }
			public void SetTimestampRangeToRetrieve(bool rangeMinSpecified, DateTime rangeMinUtc, bool rangeMaxSpecified, DateTime rangeMaxUtc) { }
			public bool IsPartialResultSet() => false;
			public List<string> GetDeletedItems(out bool moreAvailable) { moreAvailable = false; return new List<string>(); }
			public void CompletedDataRetrieval() { }
			public void CloseConnection() { }
			public void Interrupt() { }
			public bool CanUpdate() => false;
			public bool ValidateUpdateStatement(List<ColumnDefinition> updatedColumns) => false;
			public void UpdateItem(string extId, List<ColumnValue> values, List<ColumnValue> previousValues) { }
			public bool CanInsert() => false;
			public bool CanReturnIdOnInsert() => false;
			public bool ValidateInsertStatement(List<ColumnDefinition> insertedColumns) => false;
			public string InsertItem(List<ColumnValue> values) => null;
			public bool CanDelete() => false;
			public bool ValidateDeleteStatement(ColumnDefinition extIdColumn) => false;
			public void DeleteItem(ColumnValue extId) { }
			public void Dispose() { }
		}

		/// <summary>
		/// On an empty source MoveFirst is false and Current is never read, so the result is an
		/// empty list.
		/// </summary>
		private static List<int> ReadAll(DataItemCache cache)
		{
			var read = new List<int>();
			if (cache.MoveFirst())
				do
					read.Add((int)cache.Current.GetValue(0));
				while (cache.MoveNext());
			return read;
		}

		[Fact]
		public void ExternalObjectTypeItemsArePagedInTheDeclaredBatches()
		{
			// Trace: three requests of size 3 return 3, 3 and 1 items, and the third says no more,
			// so there is no fourth request.
			var source = new NumberSource(7, 3);
			Assert.Equal(Enumerable.Range(0, 7), ReadAll(new DataItemCache(source)));
			Assert.Equal(new[] { 3, 3, 3 }, source.BatchSizes);

			// One item set after an unfinished enumeration is the whole data set: nothing more is fetched.
			var cache = new DataItemCache(source);
			// This MoveFirst fetches one batch of 3 from the shared source and adds the fourth
			// entry to BatchSizes.
			cache.MoveFirst();
			Assert.True(cache.SetOneItem(new DataItem()));
			Assert.False(cache.MoveNext());
			// Four means the three requests from the first cache plus the one MoveFirst made; the
			// MoveNext above fetched nothing.
			Assert.Equal(4, source.BatchSizes.Count);

			// No declared size (or one below 1) takes batches of 100; an empty source ends at once.
			var undeclared = new NumberSource(150, 0);
			Assert.Equal(150, ReadAll(new DataItemCache(undeclared)).Count);
			// 150 items at 100 per request: the first returns 100 with more available, the second
			// returns the last 50 and ends, so both requests ask for 100.
			Assert.Equal(new[] { 100, 100 }, undeclared.BatchSizes);
			// A source of 0 items answers its first request with an empty list and no more, so
			// MoveFirst is false and nothing is read.
			Assert.Empty(ReadAll(new DataItemCache(new NumberSource(0, 5))));
		}

		[Fact]
		public void RemoteOperationContextRestoresTheVaultSessionItCarries()
		{
			var store = new VaultStore();
			var vault = store.LogIn(1);
			// The context includes the session's access info; the checks after the round trip show
			// that an access right and the metadata structure version still resolve on the
			// deserialized side.
			var context = new RemoteOperationContext(vault, new CyviRel.GroundLink.CyviRelConnectionSettings(), includeSessionAccessInfo: true);

			// The context crosses to the ground side serialized; there the vault is a new session object on the same store.
			var formatter = new BinaryFormatter();
			var stream = new MemoryStream();
			// The stream is rewound to 0 before Deserialize, because the formatter reads from the
			// current position and would otherwise start at the end of what was written.
			formatter.Serialize(stream, context);
			stream.Position = 0;
			var remote = (RemoteOperationContext)formatter.Deserialize(stream);

			var restored = remote.TransactionVault;
			// The restored vault is a different object but uses the same store and keeps the login
			// session ID.
			Assert.NotSame(vault, restored);
			Assert.Same(store, restored.Store);
			Assert.Equal(vault.LoginSessionID, restored.LoginSessionID);
			Assert.True(remote.CheckVaultAccess(MFVaultAccess.MFVaultAccessDestroyObjects));
			Assert.Equal(store.MetadataStructureVersionID, remote.ResolveMetadataStructureVersionId());

			// A context built from a bare session string instead of a logged-in vault throws
			// UnauthorizedAccessException when its vault is read.
			var unknown = new RemoteOperationContext(Convert.ToBase64String(new byte[16]), new CyviRel.GroundLink.CyviRelConnectionSettings());
			Assert.Throws<UnauthorizedAccessException>(() => unknown.TransactionVault);
		}

		[Fact]
		public void DashboardPartsLoadTheirEmbeddedTemplateAndImages()
		{
			var table = new PropertiesTable { Title = "Connection" };
			table.Properties["Server"] = "<local>";
			// GetHtml replaces the %PROPERTIES_TABLE_DATA% placeholder with the properties as
			// JSON; the assertion finds "<local>" with its angle brackets left as they are.
			var html = table.GetHtml();
			Assert.DoesNotContain("%PROPERTIES_TABLE_DATA%", html);
			Assert.Contains("\"Server\":\"<local>\"", html);

			var uri = ImageHelper.GetDataUriForResource("server_ok.png");
			// The base64 payload of a data URI follows its first comma; once decoded, it has to
			// start with the first four bytes of the PNG signature.
			var png = Convert.FromBase64String(uri.Substring(uri.IndexOf(",") + 1));
			Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
		}
	}
}
