using System;
using System.Collections.Generic;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;

namespace CyviRel.ExternalConnectorHost.GroundLink.CloudAgent
{
    /// <summary>
    /// Forwards every member to a connection that lives in another application domain; derives from
    /// MarshalByRefObject so callers reach it by proxy across the domain boundary rather than
    /// receiving a copy.
    /// </summary>
    public class GroundLinkObjectTypeConnection : MarshalByRefObject, IExternalObjectTypeConnectionV2
    {
        /// <summary>
        /// Null when the instance was built without a connection; every forwarding member then
        /// throws NullReferenceException, except Dispose, which checks for null first.
        /// </summary>
        public virtual IExternalObjectTypeConnection RemoteConnection => ConnectionHandle?.Target;

        /// <summary>
        /// Null when the remote connection implements only the original interface; InsertItem uses
        /// this to choose which overload to call.
        /// </summary>
        public virtual IExternalObjectTypeConnectionV2 RemoteConnectionV2 => RemoteConnection as IExternalObjectTypeConnectionV2;

        /// <summary>
        /// Set only in the constructor and only for a non-null connection, so CloseConnection and
        /// Dispose must allow it to be null.
        /// </summary>
        private RemoteRef<IExternalObjectTypeConnection> ConnectionHandle { get; }
        
        public GroundLinkObjectTypeConnection(IExternalObjectTypeConnection remoteConnection = null)
        {
            // A null argument leaves the handle unset rather than wrapping null.
            if (remoteConnection != null)
                ConnectionHandle = RemoteRef.Wrap(remoteConnection);
        }

        #region IExternalObjectTypeConnection Members

        public bool PlaceholderOnly => RemoteConnection.PlaceholderOnly;

        public ExternalObjectTypeDeclaration Declaration => RemoteConnection.Declaration;

        public void PrepareForDataRetrieval()
        {
            RemoteConnection.PrepareForDataRetrieval();
        }

        public void SetColumnsToRetrieve(int[] columnOrdinals)
        {
            RemoteConnection.SetColumnsToRetrieve(columnOrdinals);
        }

        public List<ColumnDefinition> GetAvailableColumns()
        {
            return RemoteConnection.GetAvailableColumns();
        }

        public int GetItemCount()
        {
            return RemoteConnection.GetItemCount();
        }

        /// <summary>
        /// Marked as an error at compile time and throws at run time; items are returned only in
        /// batches through GetFirstItems and GetMoreItems.
        /// </summary>
        [Obsolete("Not supported, use GetFirstItems() and GetMoreItems()", true)]
        public IEnumerable<DataItem> GetItems()
        {
            throw new NotSupportedException();
        }

        public List<DataItem> GetFirstItems(int maxItems, out bool moreAvailable)
        {
            return RemoteConnection.GetFirstItems(maxItems, out moreAvailable);
        }

        public List<DataItem> GetMoreItems(int maxItems, out bool moreAvailable)
        {
            return RemoteConnection.GetMoreItems(maxItems, out moreAvailable);
        }

        public bool CanGetOneItem()
        {
            return RemoteConnection.CanGetOneItem();
        }

        /// <summary>
        /// Retrieves a specific item with the desired external ID.
        /// </summary>
        /// <param name="columnOrdinalExtId">Column ordinal for the external ID column. Guaranteed to be included in
        /// the columns to retrieve.</param>
        /// <param name="externalId">External ID of the item.</param>
        /// <returns>The requested item, or <c>null</c> if the item does not exist.</returns>
        public DataItem GetOneItem(int columnOrdinalExtId, string externalId)
        {
            return RemoteConnection.GetOneItem(columnOrdinalExtId, externalId);
        }

        public void SetMaxItemsToRetrieve(int maxItemsToRetrieve)
        {
            RemoteConnection.SetMaxItemsToRetrieve(maxItemsToRetrieve);
        }

        public void SetTimestampRangeToRetrieve(bool rangeMinSpecified, DateTime rangeMinUtc, bool rangeMaxSpecified, DateTime rangeMaxUtc)
        {
            RemoteConnection.SetTimestampRangeToRetrieve(rangeMinSpecified, rangeMinUtc, rangeMaxSpecified, rangeMaxUtc);
        }

        public bool IsPartialResultSet()
        {
            return RemoteConnection.IsPartialResultSet();
        }

        public List<string> GetDeletedItems(out bool moreAvailable)
        {
            return RemoteConnection.GetDeletedItems(out moreAvailable);
        }

        public void CompletedDataRetrieval()
        {
            RemoteConnection.CompletedDataRetrieval();
        }

        /// <summary>
        /// The handle is released even when the remote close throws, so the remote reference is
        /// never left held after a close attempt.
        /// </summary>
        public void CloseConnection()
        {
            try
            {
                // Any exception other than cancellation still propagates to the caller, after the
                // release in the finally block.
                RemoteConnection.CloseConnection();
            }
            catch (OperationCanceledException)
            {
                // Pass.
            }
            finally
            {
                // Closing more than once releases the handle again, since nothing clears it after
                // release.
                ConnectionHandle?.Release();
            }
        }

        public void Interrupt()
        {
            RemoteConnection.Interrupt();
        }

        public bool CanUpdate()
        {
            return RemoteConnection.CanUpdate();
        }

        public bool ValidateUpdateStatement(List<ColumnDefinition> updatedColumns)
        {
            return RemoteConnection.ValidateUpdateStatement(updatedColumns);
        }

        /// <summary>
        /// Updates an item from a collection of values provided. 
        /// </summary>
        /// <param name="extId">The value of external ID for this object type to identify a specific item.</param>
        /// <param name="values">The columns to update. This does NOT include all of the columns included within the actual external object type declaration.</param>
        /// <param name="previousValues">These are the previous values for each column provided. This is a subset of the columns within the external object type and includes all columns contained within the values collection.
        /// The previous values are those that were provided by the connector via <see cref="IExternalObjectTypeConnection.GetFirstItems"/> or <see cref="IExternalObjectTypeConnection.GetMoreItems"/>
        /// whereas the values collection is the set of new values.</param>
        public void UpdateItem(string extId, List<ColumnValue> values, List<ColumnValue> previousValues)
        {
            RemoteConnection.UpdateItem(extId, values, previousValues);
        }

        public bool CanInsert()
        {
            return RemoteConnection.CanInsert();
        }

        public bool CanReturnIdOnInsert()
        {
            return RemoteConnection.CanReturnIdOnInsert();
        }

        public bool ValidateInsertStatement(List<ColumnDefinition> insertedColumns)
        {
            return RemoteConnection.ValidateInsertStatement(insertedColumns);
        }

        /// <summary>
        /// Inserts a new item with the passed values.
        /// </summary>
        /// <param name="values">The new values.</param>
        /// <returns>The inserted item ID.</returns>
        [Obsolete]
        public string InsertItem(List<ColumnValue> values)
        {
            // An empty title is passed so both overloads share the version check below.
            return InsertItem(values, string.Empty);
        }

        /// <summary>
        /// Inserts a new item with the passed values.
        /// </summary>
        /// <param name="values">The new values.</param>
        /// <param name="title">The title of the item data element being inserted</param>
        /// <returns>The inserted item ID.</returns>
        public string InsertItem(List<ColumnValue> values, string title)
        {
            // Only connections that implement the second interface receive the title; older
            // connections get the values alone and the title is dropped.
            if (RemoteConnectionV2 != null)
            {
                return RemoteConnectionV2.InsertItem(values, title);
            }

            return RemoteConnection.InsertItem(values);
        }

        public bool CanDelete()
        {
            return RemoteConnection.CanDelete();
        }

        public bool ValidateDeleteStatement(ColumnDefinition extIdColumn)
        {
            return RemoteConnection.ValidateDeleteStatement(extIdColumn);
        }

        public void DeleteItem(ColumnValue extId)
        {
            RemoteConnection.DeleteItem(extId);
        }

        #endregion IExternalObjectTypeConnection Members

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Skipping the close when no connection was supplied keeps Dispose from throwing; when
            // a connection exists, Dispose closes it and releases the handle.
            if (disposing && RemoteConnection != null)
                CloseConnection();
        }

        #endregion
    }
}
