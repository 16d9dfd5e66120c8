using CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.ExternalRepositories;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting
{
    /// <summary>
    /// Cache for data objects.
    /// </summary>
    public class DataItemCache
    {
        /// <summary>
        /// Holds the current batch only; earlier batches are dropped when the next one is fetched.
        /// </summary>
        private List<DataItem> items;
        private int itemPosition;
        /// <summary>
        /// Running total of items fetched since MoveFirst, over all batches.
        /// </summary>
        private int doneItemCount;
        private bool moreItems;

        /// <summary>
        /// Data source that can retrieve items.
        /// </summary>
        private readonly IExternalObjectTypeConnection connection;

        private int? batchSize = null;

        /// <summary>
        /// Construct!
        /// </summary>
        /// <param name="connection">Data source that can retrieve items.</param>
        public DataItemCache(IExternalObjectTypeConnection connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// Count of the items in the cache.
        /// </summary>
        private int ItemCount
        {
            get
            {
                return items?.Count ?? 0;
            }
        }

        /// <summary>
        /// Move to the first item in the cache.
        /// </summary>
        /// <returns>True if first item is available.</returns>
        public bool MoveFirst()
        {
            doneItemCount = 0;
            itemPosition = 0;
            // The fetch runs under RemoteCallControl.Extended; moreItems is set by the connection
            // inside that call.
            items = RemoteCallControl.Extended(() =>
            {
                return connection.GetFirstItems(GetBatchSize(), out moreItems);
            });

            doneItemCount += this.ItemCount;

            // Throws if the connection returns null for the first batch.
            return items.Any();
        }

        /// <summary>
        /// Move to the next item in the cache.
        /// </summary>
        /// <returns>True if next item is available.</returns>
        public bool MoveNext()
        {
            ++itemPosition;
            // Past the end of the batch with more on offer: fetch the next batch and start again
            // at index 0.
            if (itemPosition >= this.ItemCount && moreItems)
            {
                items = RemoteCallControl.Extended(() =>
                {
                    return connection.GetMoreItems(GetBatchSize(), out moreItems);
                });
                
                this.doneItemCount += ItemCount;
                this.itemPosition = 0;
            }

            // A fetched batch that comes back empty while moreItems is false also ends the
            // enumeration here.
            if (itemPosition >= this.ItemCount && !moreItems)
            {
                items?.Clear();
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Set a predefined single item as the data set.
        /// </summary>
        /// <param name="item">Item.</param>
        /// <returns>True if the item was set.</returns>
        public bool SetOneItem(DataItem item)
        {
            // Reuses the list when there is one, and makes a new one only when none exists.
            items?.Clear();
            if (items == null)
            {
                items = new List<DataItem>();
            }

            // moreItems is reset, so MoveNext after this does not fetch from the connection.
            moreItems = false;
            itemPosition = 0;
            if (item != null)
            {
                items.Add(item);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Return current item.
        /// </summary>
        public DataItem Current
        {
            get
            {
                if (items != null && itemPosition < this.ItemCount)
                {
                    return items[itemPosition];
                }

                return null;
            }
        }

        /// <summary>
        /// Clear any cached data and prepare to delete the instance.
        /// </summary>
        public void Clear()
        {
            items?.Clear();
            this.itemPosition = this.doneItemCount = 0;
        }

        /// <summary>
        /// Retrieve batch size and determine it if needed.
        /// </summary>
        /// <returns>Batch size.</returns>
        private int GetBatchSize()
        {
            // Worked out once per cache; a missing, zero or negative declared size gives 100.
            if (!batchSize.HasValue)
            {
                batchSize = connection?.Declaration?.GetItemBatchSize;
                if (!batchSize.HasValue || batchSize < 1)
                    batchSize = 100;
            }

            return batchSize.Value;
        }
    }
}
