using System;
using System.Collections.Generic;

namespace CyviRel.Extensibility.ExternalObjectTypes
{
	/// <summary>A service that serves external object types (value lists from external sources).</summary>
	public interface IExternalObjectTypeService : Applications.IService
	{
	}

	/// <summary>
	/// A connection to the source of an external object type: its items are read in batches (the first, then more
	/// while the source says more are available), and changed where the source allows it.
	/// </summary>
	public interface IExternalObjectTypeConnection : IDisposable
	{
		bool PlaceholderOnly { get; }
		ExternalObjectTypeDeclaration Declaration { get; }
		void PrepareForDataRetrieval();
		void SetColumnsToRetrieve(int[] columnOrdinals);
		List<ColumnDefinition> GetAvailableColumns();
		int GetItemCount();
		List<DataItem> GetFirstItems(int maxItems, out bool moreAvailable);
		List<DataItem> GetMoreItems(int maxItems, out bool moreAvailable);
		bool CanGetOneItem();
		/// <summary>The item with the external ID, or null.</summary>
		DataItem GetOneItem(int columnOrdinalExtId, string externalId);
		void SetMaxItemsToRetrieve(int maxItemsToRetrieve);
		void SetTimestampRangeToRetrieve(bool rangeMinSpecified, DateTime rangeMinUtc, bool rangeMaxSpecified, DateTime rangeMaxUtc);
		bool IsPartialResultSet();
		List<string> GetDeletedItems(out bool moreAvailable);
		void CompletedDataRetrieval();
		void CloseConnection();
		void Interrupt();
		bool CanUpdate();
		bool ValidateUpdateStatement(List<ColumnDefinition> updatedColumns);
		void UpdateItem(string extId, List<ColumnValue> values, List<ColumnValue> previousValues);
		bool CanInsert();
		bool CanReturnIdOnInsert();
		bool ValidateInsertStatement(List<ColumnDefinition> insertedColumns);
		/// <summary>Inserts an item; gives its external ID.</summary>
		string InsertItem(List<ColumnValue> values);
		bool CanDelete();
		bool ValidateDeleteStatement(ColumnDefinition extIdColumn);
		void DeleteItem(ColumnValue extId);
	}

	/// <summary>A connection that takes the title of an inserted item.</summary>
	public interface IExternalObjectTypeConnectionV2 : IExternalObjectTypeConnection
	{
		string InsertItem(List<ColumnValue> values, string title);
	}

	/// <summary>Context of a call into an external object type service.</summary>
	public interface IExternalObjectTypeOperationContext : Applications.IOperationContext
	{
	}
}
