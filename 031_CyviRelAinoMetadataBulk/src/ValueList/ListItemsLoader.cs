using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.InteropServices;

namespace CyviRel.AinoMetadataBulk.ValueList
{
    /// <summary>
    /// Used to incrementally load pages of value list items.
    /// </summary>
    public class ListItemsLoader
    {
        /// <summary>
        /// The loader keeps a cursor made of a list index and the last item id, so repeated
        /// LoadItems calls carry on where the previous page stopped.
        /// </summary>
        private readonly IVault vault;
        private readonly IList<int> valueListsIds;
        private readonly ILogger logger;

        private int currentListIndex;
        private int? currentListItemId;

        private readonly Dictionary<int, int> itemsLoadedById;

        /// <summary>
        /// Number of items loaded by id.
        /// </summary>
        public IDictionary<int, int> ItemsLoadedById => itemsLoadedById.ToImmutableDictionary();

        /// <summary>
        /// Constructor without any initial value lists.
        /// </summary>
        /// <param name="vault">Vault to load items from.</param>
        /// <param name="logger">The logger instance.</param>
        public ListItemsLoader(IVault vault, ILogger logger) :
            this(vault, new List<int>(), logger)
        {

        }

        /// <summary>
        /// Value list constructor.
        /// </summary>
        /// <param name="vault">Vault to load items from.</param>
        /// <param name="valueListsToLoad">Set of value lists for which items will be loaded.</param>
        /// <param name="logger">The logger instance.</param>
        public ListItemsLoader(IVault vault, IList<int> valueListsToLoad, ILogger logger)
        {
            this.vault = vault;

            // The caller's list is kept by reference, and AddListId adds to it.
            this.valueListsIds = valueListsToLoad;

            currentListIndex = 0;
            // Starts at item id 0; each call resumes from the last id returned.
            currentListItemId = 0;

            this.logger = (logger ?? new NullLogger());

            itemsLoadedById = new();
        }

        /// <summary>
        /// Adds a value list id to the loader.
        /// </summary>
        /// <param name="valueListId">Id of value list.</param>
        public void AddListId(int valueListId)
        {
            // Duplicate ids are ignored, so a list is never loaded twice. The count for a new list
            // starts at 0, but lists given to the constructor get a count only once items from
            // them load.
            if (!valueListsIds.Contains(valueListId))
            {
                valueListsIds.Add(valueListId);
                itemsLoadedById[valueListId] = 0;
            }
        }

        /// <summary>
        /// Loads items in a page from the vault.
        /// </summary>
        /// <param name="batchSize">Max number of items to return.</param>
        /// <returns>The loaded value list items.</returns>
        public IEnumerable<ValueListItem> LoadItems(int batchSize)
        {
            int remainingToLoad = batchSize;

            // A batchSize of 0 or less returns nothing. Because this is an iterator, nothing runs
            // until the result is enumerated, and stopping enumeration early leaves the cursor at
            // the last item yielded.
            while (remainingToLoad > 0 && currentListIndex < valueListsIds.Count)
            {
                this.logger.Trace($"Getting up to {remainingToLoad} value list items for ",
                                  $"ValueListID={valueListsIds[currentListIndex]} starting with ",
                                  $"ValueListItemID={currentListItemId}.");

                ValueListItems valueListItems = null;
                try
                {
                    // The cursor is the last item id, not the next one, so the vault call decides
                    // whether that boundary item is returned again.
                    valueListItems = this.vault.ValueListItemOperations
                                         .GetValueListItemsInIdOrder(valueListsIds[currentListIndex],
                                                                    (uint)currentListItemId.Value,
                                                                    (uint)remainingToLoad);
                }
                catch (COMException e)
                {
                    this.logger.Error(e, $"Error occurred while loading value list items.");
                    throw;
                }
                this.logger.Trace($"Received {valueListItems.Count} results.");

                foreach (ValueListItem item in valueListItems)
                {
                    // The cursor moves to each item before it is yielded, so a consumer that stops
                    // partway through resumes after the last item it actually received.
                    currentListItemId = item.ID;
                    itemsLoadedById.TryGetValue(valueListsIds[currentListIndex], out int loadedCount);
                    itemsLoadedById[valueListsIds[currentListIndex]] = loadedCount + 1;
                    yield return item;
                    remainingToLoad--;
                }

                // A short page means the list is used up. Example: 10 requested, 4 received leaves
                // remainingToLoad at 6, and 4 < 6, so the loader moves to the next list. A full
                // page leaves remainingToLoad at 0 and ends the loop, and the same list is queried
                // again on the next call.
                if (valueListItems.Count < remainingToLoad)
                {
                    this.logger.Trace($"Value list {valueListsIds[currentListIndex]} completed.");
                    currentListIndex++;
                    currentListItemId = 0;
                }
            }
        }

        /// <summary>
        /// Gets the percentage of progress as an integer. E.g. 69 for 69%.
        /// </summary>
        /// <returns>Rough progress in %, 0-100.</returns>
        public int GetCompletedPercent()
        {
            // Progress counts only finished lists, not the items within them. Example: 1 of 3
            // lists done gives Round(33.3) = 33. An empty set of lists reports 100.
            return (valueListsIds.Count == 0) ?
                   100 :
                   (int)System.Math.Round(((double)currentListIndex / valueListsIds.Count) * 100);
        }
    }
}
