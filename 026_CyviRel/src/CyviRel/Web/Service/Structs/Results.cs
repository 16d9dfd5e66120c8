/*
 * Holds one page of items and a flag saying whether more exist, and can reorder the items by a
 * property when they are ObjectVersion objects. Sorting fetches the properties of every item in
 * one vault call, pairs each item with its property values by position, and orders the pairs with
 * PropertyValuesComparer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MivaLia;
using PRIVITOR.Comparers;

namespace CyviRel.Web.Service.Structs
{
    public class Results<TType>
    {
        public TType[] Items;
        public bool MoreResults;

        public Results(IEnumerable<TType> items, bool moreResults)
        {
            Items = items.ToArray();
            MoreResults = moreResults;
        }

        public void SortByProperty(int sortBy, LogicContext logicContext)
        {
            if (!typeof(ObjectVersion).IsAssignableFrom(typeof(TType)))
                throw new InvalidOperationException($"Sorting can only be done for {nameof(ObjectVersion)} results");


            var objVers = Items.Cast<ObjectVersion>()
                .Select(ov => ov.ObjVer);

            var mfObjVers = new CyviRelAPI.ObjVers();
            foreach (var objVer in objVers)
                mfObjVers.Add(-1, objVer.toMFType());

            var ppmov = logicContext.Vault.ObjectPropertyOperations.GetPropertiesOfMultipleObjects(mfObjVers);

            // Item i is paired with entry i + 1 of the fetched collection, so both must keep the
            // order of Items.
            var propertyList = Items.Select((t, i) => new Tuple<ObjectVersion, CyviRelAPI.PropertyValues>((ObjectVersion)(object)t, ppmov[i + 1]));
            var comparer = new PropertyValuesComparer(sortBy);
            var newOrder = propertyList.OrderBy(t => t.Item2, comparer);
            Items = newOrder.Select(t => t.Item1).Cast<TType>().ToArray();
        }
    }
}
