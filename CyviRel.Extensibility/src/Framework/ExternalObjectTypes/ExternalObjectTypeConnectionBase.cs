using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CyviRel.Extensibility.ExternalObjectTypes;

namespace CyviRel.Extensibility.Framework.ExternalObjectTypes
{
	/// <summary>
	/// Base of a connection to an external object type's source. A subclass reads the source's columns and items;
	/// the base hands the items out in the batches the host asks for and answers "not supported" for the changes a
	/// subclass doesn't make.
	/// </summary>
	public abstract class ExternalObjectTypeConnectionBase : MarshalByRefObject, IExternalObjectTypeConnectionV2
	{
		/// <summary>The name by which a configuration leaves a column out.</summary>
		public static readonly string Ignore = "Ignore";

		/// <summary>The items of the retrieval in progress not yet handed out.</summary>
		private Queue<DataItem> pendingItems;

		protected ExternalObjectTypeConnectionBase(ExternalObjectTypeConfiguration configuration, CancellationToken stopToken)
		{
			this.PlaceholderOnly = configuration.PlaceholderOnly;
			this.Declaration = configuration.Declaration ?? new ExternalObjectTypeDeclaration();
			this.StopToken = stopToken;
		}

		public bool PlaceholderOnly { get; }
		public ExternalObjectTypeDeclaration Declaration { get; }
		/// <summary>Cancelled when the application stops.</summary>
		protected CancellationToken StopToken { get; }
		/// <summary>The columns the host reads, by ordinal; null for all.</summary>
		protected int[] ColumnsToRetrieve { get; private set; }
		/// <summary>At most this many items are handed out; 0 for all.</summary>
		protected int MaxItemsToRetrieve { get; private set; }

		public abstract List<ColumnDefinition> GetAvailableColumns();

		/// <summary>The items of the source (all, or those the timestamp range selects).</summary>
		public abstract IEnumerable<DataItem> GetItems();

		public virtual void PrepareForDataRetrieval() => this.pendingItems = null;

		public virtual void SetColumnsToRetrieve(int[] columnOrdinals) => this.ColumnsToRetrieve = columnOrdinals;

		public virtual void SetMaxItemsToRetrieve(int maxItemsToRetrieve) => this.MaxItemsToRetrieve = maxItemsToRetrieve;

		public virtual int GetItemCount() => this.GetItems().Count();

		public virtual List<DataItem> GetFirstItems(int maxItems, out bool moreAvailable)
		{
			var items = this.GetItems();
			if (this.MaxItemsToRetrieve > 0)
				items = items.Take(this.MaxItemsToRetrieve);
			this.pendingItems = new Queue<DataItem>(items);
			return this.GetMoreItems(maxItems, out moreAvailable);
		}

		public virtual List<DataItem> GetMoreItems(int maxItems, out bool moreAvailable)
		{
			var batch = new List<DataItem>();
			while (this.pendingItems != null && this.pendingItems.Count > 0 && batch.Count < maxItems)
				batch.Add(this.pendingItems.Dequeue());
			moreAvailable = this.pendingItems != null && this.pendingItems.Count > 0;
			return batch;
		}

		public virtual bool CanGetOneItem() => false;

		public virtual DataItem GetOneItem(int columnOrdinalExtId, string externalId) => throw new NotSupportedException();

		public virtual void SetTimestampRangeToRetrieve(bool rangeMinSpecified, DateTime rangeMinUtc, bool rangeMaxSpecified, DateTime rangeMaxUtc)
		{
		}

		public virtual bool IsPartialResultSet() => false;

		public virtual List<string> GetDeletedItems(out bool moreAvailable)
		{
			moreAvailable = false;
			return new List<string>();
		}

		public virtual void CompletedDataRetrieval() => this.pendingItems = null;

		public void CloseConnection()
		{
			this.pendingItems = null;
			this.CloseConnectionImpl();
		}

		/// <summary>Closes what the subclass holds open.</summary>
		public virtual void CloseConnectionImpl()
		{
		}

		public virtual void Interrupt()
		{
		}

		public virtual bool CanUpdate() => false;
		public virtual bool ValidateUpdateStatement(List<ColumnDefinition> updatedColumns) => true;
		public virtual void UpdateItem(string extId, List<ColumnValue> values, List<ColumnValue> previousValues) => throw new NotSupportedException();

		public virtual bool CanInsert() => false;
		public virtual bool CanReturnIdOnInsert() => false;
		public virtual bool ValidateInsertStatement(List<ColumnDefinition> insertedColumns) => true;
		public string InsertItem(List<ColumnValue> values) => this.InsertItem(values, null);
		public virtual string InsertItem(List<ColumnValue> values, string title) => throw new NotSupportedException();

		public virtual bool CanDelete() => false;
		public virtual bool ValidateDeleteStatement(ColumnDefinition extIdColumn) => true;
		public virtual void DeleteItem(ColumnValue extId) => throw new NotSupportedException();

		/// <summary>The host holds the connection until it closes it: no lease expiry.</summary>
		public override object InitializeLifetimeService() => null;

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
