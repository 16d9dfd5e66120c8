using System;
using System.Collections.Generic;

namespace CyviRel.Extensibility.ExternalObjectTypes
{
	/// <summary>A service that serves external object types (value lists from external sources).</summary>
	public interface IExternalObjectTypeService : Applications.IService
	{
		/// <summary>The level an administrator must have to set up the service's connections.</summary>
		UserLevel SetupUserLevel { get; }

		/// <summary>The service's connections: the configured ones, or all it knows of.</summary>
		IEnumerable<string> GetConnectionIds(Applications.IOperationContext operationContext, bool configuredConnectionsOnly);

		/// <summary>The object types the service's connections are configured for.</summary>
		IEnumerable<int> GetConfiguredObjectTypeIds();

		/// <summary>Opens a connection for the object type; "Config=id" as the connection string names a configuration.</summary>
		IExternalObjectTypeConnection OpenConnection(Applications.IOperationContext operationContext, long objectTypeId, string connectionString, bool placeholderOnly = false);

		/// <summary>The configuration domain of the object type's connection, or a message why there is none.</summary>
		void GetConfigurationInfo(Applications.IOperationContext operationContext, long objectType, out string domainId, out string message);

		string GetDomainId(string instanceId);

		/// <summary>The configuration page the admin tool opens first.</summary>
		string GetInitialPageToOpen();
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
