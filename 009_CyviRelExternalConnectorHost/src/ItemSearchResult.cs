namespace CyviRel.ExternalConnectorHost
{
    using System.Collections.Generic;
    using CyviRel.Common.Types;

    /// <summary>
    /// A holder for the search result items, as well as any errors.
    /// </summary>
    public class ItemSearchResult
    {
        /// <summary>
        /// Creates an empty result instance.
        /// </summary>
        /// <returns>An empty result instance with an empty list of items.</returns>
        public static ItemSearchResult CreateEmpty()
        {
            // Each call creates a new list, so items added to one empty result never show up in
            // another.
            return new ItemSearchResult(new List<ItemInfo>());
        }

        /// <summary>
        /// Creates a new instance of a result wrapper.
        /// </summary>
        /// <param name="foundItems">The items found.</param>
        public ItemSearchResult(List<ItemInfo> foundItems)
        {
            // The list is stored as given, not copied. Later changes made through the caller's
            // reference are visible in FoundItems.
            this.FoundItems = foundItems;
        }

        /// <summary>
        /// Gets the list of items found during crawling.
        /// </summary>
        public List<ItemInfo> FoundItems { get; }
    }
}
