using CyviRelAPI;
using CyviRel.VAF.Configuration.Logging;
using System;
using System.Collections.Generic;

namespace CyviRel.AinoMetadata.ValueList
{
    /// <summary>
    /// Manages the process of retrieving value list items from an M-Files vault.
    /// </summary>
    public class ListItemsLoader
    {
        /// <summary>
        /// Stores the vault connection for querying value list items.
        /// </summary>
        private readonly IVault vault;

        /// <summary>
        /// Lists the value list IDs to load value list items for.
        /// </summary>
        private readonly IList<int> valueListsIds;

        /// <summary>
        /// The logger for the context in which this load occurs.
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// The value list to use for the next call to <see cref="LoadItems(int)"/>.
        /// </summary>
        private int currentListIndex;

        /// <summary>
        /// The value list item to continue loading after for the next call to <see cref="LoadItems(int)"/>.
        /// </summary>
        private int? currentListItemId;

        /// <summary>
        /// Constructor. Note the same <paramref name="valueListsToLoad"/> can be specified multiple times to
        /// update different items within the same list in different thread; if the constructed loader object
        /// is iterated over from multiple threads, the lists will not be double-loaded though, as they will
        /// be iterated from beginning to end in sequence.
        /// </summary>
        public ListItemsLoader(IVault vault, IList<int> valueListsToLoad, ILogger contextLogger)
        {
            this.vault = vault;
            this.valueListsIds = valueListsToLoad;
            this.currentListIndex = 0;
            // Starting at item ID 0 makes the first query begin at the start of each list.
            this.currentListItemId = 0;
            this.logger = contextLogger;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="vault">Vault to use to connect to M-Files.</param>
        /// <param name="contextLogger">A logging context fitting the context in which this loader is used.</param>
        public ListItemsLoader(IVault vault, ILogger contextLogger)
        {
            this.vault = vault;
            this.valueListsIds = new List<int>();
            this.currentListIndex = 0;
            this.currentListItemId = 0;
            this.logger = contextLogger;
        }

        /// <summary>
        /// Adds a value list ID to the list of value lists to load value list item from.
        /// </summary>
        /// <param name="valueListId">The ID of the value list to add to this loader.</param>
        public void AddListId(int valueListId)
        {
            // Duplicates are ignored so a list shared by several properties is sent only once.
            if (!valueListsIds.Contains(valueListId))
                valueListsIds.Add(valueListId);
        }

        /// <summary>
        /// Loads value list items in batches.
        /// </summary>
        /// <param name="batchSize">Batch size ie. number of value list items to load in each iteration.</param>
        public IEnumerable<ValueListItem> LoadItems(int batchSize)
        {
            var remainingToLoad = batchSize;
            // State persists between calls, so each call continues where the previous one stopped;
            // once every list is done, calls yield nothing.
            while (remainingToLoad > 0 && this.currentListIndex < valueListsIds.Count)
            {
                logger.Trace($"Getting up to {remainingToLoad} value list items for ",
                    $"ValueListID={valueListsIds[currentListIndex]} starting with ",
                    $"ValueListItemID={currentListItemId}.");

                // The call returns items of one list in ID order, starting after the given item
                // ID, with at most the remaining batch count; casting a negative batch size or ID
                // to uint would wrap to a huge value.
                var valueListItems = vault.ValueListItemOperations.GetValueListItemsInIdOrder(valueListsIds[currentListIndex], (uint)currentListItemId.Value, (uint)remainingToLoad);

                logger.Trace($"Received {valueListItems.Count} results.");

                foreach (ValueListItem item in valueListItems)
                {
                    // The position is recorded before yielding, so a batch abandoned
                    // mid-enumeration resumes after the last item handed out rather than repeating
                    // it.
                    this.currentListItemId = item.ID;
                    yield return item;
                    remainingToLoad -= 1;
                }

                // A short reply means the list is exhausted, so the loader moves to the next list
                // from ID 0. Example: 1000 requested, 400 received leaves 600 remaining and 400 <
                // 600, so the list completes. If exactly the remaining count arrives, remaining
                // drops to 0 and the same list is queried again on the next call.
                if (valueListItems.Count < remainingToLoad)
                {
                    logger.Trace($"Value list {valueListsIds[currentListIndex]} completed.");
                    this.currentListIndex += 1;
                    this.currentListItemId = 0;
                }
            }
        }
    }
}
