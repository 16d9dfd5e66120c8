/*
 * Serves REST endpoints that list value lists, read, add, rename and delete their items, and
 * resolve item IDs from GUIDs or external IDs, all through LogicContext.Vault. Item queries start
 * in GetSearchConditions, which turns the request's filter, filterItem and conditionType query
 * parameters into search conditions. The conditions then go to one of two searches: a plain
 * per-list search, or a property-aware search that can also keep only items matching a dependency
 * property. Results are converted to Structs.ValueListItem and, where sorting applies, ordered by
 * SortValueListItems, which nests children under their parents for hierarchical lists. Several
 * methods read query parameters such as limit, refresh, selected and propertyDefID straight from
 * HttpContext.Request, so the same call can return different results per request.
 */
using System;
using CyviRel.Web.Service.Structs;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using CyviRelAPI;
using CyviRel.Web.Service.Utils;
using PRIVITOR.Utils;
using Structs = CyviRel.Web.Service.Structs;
using ObjType = CyviRel.Web.Service.Structs.ObjType;
using ValueListItem = CyviRel.Web.Service.Structs.ValueListItem;
using ValueList = CyviRel.Web.Service.Structs.ValueList;
using ObjID = CyviRelAPI.ObjID;
using SearchCondition = CyviRelAPI.SearchCondition;
using SessionInfo = CyviRelAPI.SessionInfo;

namespace PRIVITOR.RestHandlers
{
    public partial class ValueListHandler : RestHandler
    {

        /// <summary>
        /// Returns each value list the vault reports, wrapped with permissions built from the
        /// list's access control list and the session info. The two bulk item endpoints below also
        /// call this to get the lists they expand.
        /// </summary>
        [RestHandler.RestMethod("/valuelists")]
        public List<ObjType> GetValueLists()
        {
            ObjTypes objTypes = LogicContext.Vault.ValueListOperations.GetValueLists();
            List<ObjType> result = new List<ObjType>();

            // One SessionInfo is fetched and shared by every conversion in the loop. It is
            // released only after the loop because each iteration passes it to the ObjType and
            // Permissions constructors.
            SessionInfo si = LogicContext.Vault.SessionInfo;
            foreach (CyviRelAPI.ObjType objType in objTypes)
            {
                ObjType item = new ObjType(objType, si);
                item.Permission = new Structs.Permissions(objType.AccessControlList, si);
                result.Add(item);
            }
            if (System.Runtime.InteropServices.Marshal.IsComObject(si)) System.Runtime.InteropServices.Marshal.ReleaseComObject(si);

            return result;
        }


        [RestHandler.RestMethod("/valuelists/(id)")]
        public object GetValueList(string id)
        {
            // A non-numeric id such as "abc" fails TryParse and leads to an ArgumentException
            // instead of a lookup.
            int myId = 0;

            if (int.TryParse(id, out myId))
            {
                return LogicContext.Vault.WithSessionInfo<ObjType>((si) =>
            {
                return new ObjType(LogicContext.Vault.ValueListOperations.GetValueList(myId), si);
            });
            }
            else
            {
                throw new ArgumentException();
            }


        }


        /// <summary>
        /// Accepts a GUID with or without braces: "abc" becomes "{abc}", while "{abc}" is left
        /// unchanged before the vault lookup. Returns the object's numeric ID, or -1 when the
        /// lookup yields null.
        /// </summary>
        [RestHandler.RestMethod("/valuelists/itemidbyguid/(objectid)/item")]
        public long GetValueListIDByGUID(string objectid)
        {
            if (!objectid.StartsWith("{"))
            {
                objectid = "{" + objectid;
            }

            if (!objectid.EndsWith("}"))
            {
                objectid = objectid + "}";
            }


            ObjID id = LogicContext.Vault.ObjectOperations.GetObjIDByGUID(objectid);
            if (id != null)
                return id.ID;
            else
                return -1;

        }


        /// <summary>
        /// Lists the items a property can take, applying the property's static filter and
        /// dependency filtering, then sorts them by the property's direction and its name or
        /// display ID setting. A non-numeric id gives ArgumentException, and a property not based
        /// on a value list gives NotFoundException.
        /// </summary>
        [RestHandler.RestMethod("/structure/properties/(id)/valuelist/items")]
        [RestHandler.RestMethod("/valuelistsbypropdefid/(id)/items", Deprecated = true)]
        public List<ValueListItem> GetValueListItemsByPropDefID(string idParam)
        {
            List<ValueListItem> valueListsItems = new List<ValueListItem>();
            int id = 0;
            if (!int.TryParse(idParam, out id))
            {
                throw new ArgumentException();
            }

            PropertyDef propDef = LogicContext.Vault.PropertyDefOperations.GetPropertyDef(id);

            if (!propDef.BasedOnValueList)
            {
                throw new NotFoundException();
            }
            // When SortAscending is false, the sorted list is reversed at the end.
            bool reverse = !propDef.SortAscending;
            bool sortByExtID = propDef.ValueListSortingType == MFValueListSortingType.MFValueListSortingTypeByDisplayID;

            // if property has static filter we need to use this over because the <valuelistID>/items API above doesn't filter out

            if ((propDef.StaticFilter != null && propDef.StaticFilter.Count > 0) ||
                (propDef.ShowOnlyFilteredValues && propDef.DependencyPD > 0))
            {
                // Property-aware path: the search is given the property ID and, when dependency
                // filtering applies, narrows results to items matching the dependency. Its limit
                // defaults to 500.
                valueListsItems = GetValueListItems(propDef).ToList();
            }
            else
            {
                // Plain path: unsorted items for the property's value list, with the usual
                // per-request filters. Sorting is left to the call below so that the property's
                // own sort options decide the order.
                valueListsItems = GetValueListItems(null, propDef.ValueList.ToString(), false).Items.ToList();
            }
            // Tag or Group key
            if (propDef.ValueList == 6)
            {
                // Only the first item with ID -103 is removed, and the list is left untouched when
                // none is present.
                int idx = valueListsItems.FindIndex(new Predicate<ValueListItem>(i => i.ID == -103));
                if (idx > -1)
                {
                    valueListsItems.RemoveAt(idx);
                }
            }

            // Passing null for the value list makes the sort fetch the list itself to learn
            // whether it is hierarchical. Because the list is passed by ref, the variable may be
            // replaced by a new, reordered list.
            SortValueListItems(ref valueListsItems, null, propDef.ValueList, reverse, sortByExtID);

            return valueListsItems;
        }

        // A utility function. Updates the "HasAutomaticPermission" boolean value for value list items based on information in the property definition
        private void UpdateAutomaticPermissionFlagForItems(List<ValueListItem> items, PropertyDef propertyDef)
        {
            // Each item is updated in place through the vault, and the list is neither reordered
            // nor replaced.
            foreach (ValueListItem item in items)
            {
                item.UpdateAutomaticPermissionFlag(LogicContext.Vault, propertyDef);
            }
        }

        // A utility function to sort a list of value list items by name. If the value list is 
        // hierarchical, sort in a hierarchical manner.
        private List<ValueListItem> SortValueListItems(ref List<ValueListItem> items, ObjType valueList, int valueListID, bool reverse, bool sortByExtID)
        {
            // When valueList is given, the hierarchical flag is read from it and no vault call is
            // made.
            bool hierarchical = false;

            if (valueList == null)
            {
                hierarchical = LogicContext.Vault.ValueListOperations.GetValueList(valueListID).Hierarchical;
            }
            else
            {
                hierarchical = valueList.Hierarchial;
            }



            if (hierarchical)
            {
                // Items without a parent sort first, because false orders before true. Within each
                // group they order by name, or by display ID when sortByExtID is set. The order
                // among roots set here is kept by the nesting below.
                items.Sort(delegate(ValueListItem x, ValueListItem y)
                {
                    return x.HasParent == y.HasParent ?
                        (!sortByExtID ? x.Name.CompareTo(y.Name) : x.DisplayID.CompareTo(y.DisplayID)) :
                        x.HasParent.CompareTo(y.HasParent);
                });

                // Reversing flips the whole list, so children come before roots. The nesting loop
                // below still moves each child next to its parent.
                if (reverse)
                {
                    items.Reverse();
                }

                // Nesting works on a copy, so the loop over items visits every item once in sorted
                // order while result is reshuffled.
                List<ValueListItem> result = new List<ValueListItem>(items);

                for (int i = 0; i < items.Count; i++)
                {
                    ValueListItem item = items[i];
                    if (item.HasParent)
                    {
                        // A child whose parent is not in the list, for example because it was
                        // filtered out, stays where sorting put it.
                        int pIdx = result.FindIndex(new Predicate<ValueListItem>(vli => vli.ID == item.ParentID));

                        if (pIdx != -1)
                        {
                            // The item is located by ID plus external repository name and object
                            // ID, so entries with the same ID from different external repositories
                            // are told apart.
                            int oIdx = result.FindIndex(new Predicate<ValueListItem>(vli => vli.ID == item.ID &&
                            vli.ExternalRepositoryName == item.ExternalRepositoryName &&
                            vli.ExternalRepositoryObjectID == item.ExternalRepositoryObjectID));

                            // The block to move is the item plus the entries directly after it
                            // whose ParentID is its ID, that is, children already nested under it
                            // earlier in this loop.
                            int j = oIdx + 1;
                            for (; j < result.Count; j++)
                            {
                                if (result[j].ParentID != item.ID)
                                {
                                    break;
                                }
                            }

                            int itemsCount = j - oIdx;

                            List<ValueListItem> toRemove = result.GetRange(oIdx, itemsCount);
                            result.RemoveRange(oIdx, itemsCount);

                            // When the block sat before the parent, removing it shifts the parent
                            // left by the block size. With a block of 2 at index 1 and the parent
                            // at 5, the parent moves to 3.
                            if (oIdx < pIdx)
                            {
                                pIdx -= itemsCount;
                            }

                            // The insertion point starts right after the parent and skips siblings
                            // of this item whose names are not greater than its name, so siblings
                            // stay ordered by name.
                            int cIdx = pIdx + 1;

                            for (; cIdx < result.Count - 1; cIdx++)
                            {
                                if (result[cIdx].ParentID != item.ParentID ||
                                        (result[cIdx].Name.CompareTo(item.Name) > 0))
                                {
                                    break;
                                }
                            }

                            // Worked example: the sorted list is A (ID 1), B (ID 2), c (child of
                            // 1). For c, pIdx is 0 and oIdx is 2. The block [c] is removed, cIdx
                            // starts at 1 and the scan does not run, so c is inserted at index 1,
                            // giving A, c, B.
                            result.InsertRange(cIdx, toRemove);
                        }
                    }
                }
                // Assigning through ref replaces the caller's list with the nested copy.
                items = result;
            }
            else
            {
                // Flat lists are sorted in place by display ID or by name using string CompareTo,
                // then reversed if requested.
                if (sortByExtID)
                {
                    items.Sort(delegate(ValueListItem x, ValueListItem y)
                    {
                        return x.DisplayID.CompareTo(y.DisplayID);
                    });
                }
                else
                {
                    items.Sort(delegate(ValueListItem x, ValueListItem y)
                    {
                        return x.Name.CompareTo(y.Name);
                    });
                }

                if (reverse)
                {
                    items.Reverse();
                }
            }

            return items;
        }

        /// <summary>
        /// Searches a property's value list, passing the property ID to the search. When
        /// ShowOnlyFilteredValues is set and a dependency property exists, it keeps only items
        /// whose ID matches an object found by a second search on that dependency.
        /// </summary>
        private ValueListItem[] GetValueListItems(PropertyDef propertyDef)
        {
            int valueListId = 0;

            // ValueList is turned into text and parsed back, so a non-integer value yields
            // ArgumentException.
            if (!int.TryParse(propertyDef.ValueList.ToString(), out valueListId))
            {
                throw new ArgumentException();
            }

            string limitValue = HttpContext.Request["limit"];

            // int.TryParse writes 0 on failure, so the default is restored afterwards: a limit of
            // "abc" gives 500, an empty or missing limit keeps 500, and "20" gives 20.
            int limit = 500;

            if (!string.IsNullOrEmpty(limitValue) && !int.TryParse(limitValue, out limit))
            {
                limit = 500;
            }


            // Uses the same request filters as the plain path, including the exclusion of disabled
            // items.
            SearchConditions conditions = GetSearchConditions(valueListId, 0, false);

            IEnumerator enumerator = null;

            enumerator = LogicContext.Vault.ValueListItemOperations.SearchForValueListItemsEx2(
                valueListId, conditions, true, MFExternalDBRefreshType.MFExternalDBRefreshTypeNone,
               true, propertyDef.ID, limit).GetEnumerator();

            List<ValueListItem> allValueListItems = new List<ValueListItem>();
            while (enumerator.MoveNext())
            {
                CyviRelAPI.ValueListItem item = (CyviRelAPI.ValueListItem)enumerator.Current;

                allValueListItems.Add(new ValueListItem(item, LogicContext.Vault));

            }

            ObjectSearchResults oSearchResults = null;


            // Handle filtering by ShowFilteredItems
            List<ValueListItem> allowedValueListItems = new List<ValueListItem>();
            if (propertyDef.ShowOnlyFilteredValues && propertyDef.DependencyPD > 0)
            {
                try
                {
                    SearchCondition condition = new SearchCondition();
                    // In dependency mode the conditions exclude deleted objects and match the
                    // dependency property against each filterItem ID. The condition added below
                    // limits the search to objects whose object type is this value list.
                    SearchConditions conditions2 = GetSearchConditions(valueListId, propertyDef.DependencyPD, true);

                    condition.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeObjectTypeID, null);
                    condition.ConditionType = MFConditionType.MFConditionTypeEqual;
                    condition.TypedValue.SetValue(GalreNixType.MFDatatypeLookup, propertyDef.ValueList.ToString());
                    conditions2.Add(-1, condition);


                    // The object search returns at most 500 results.
                    oSearchResults = LogicContext.Vault.ObjectSearchOperations.SearchForObjectsByConditionsEx(conditions2, MFSearchFlags.MFSearchFlagNone, false, 500, 60);

                    // An item is kept when its ID, as text, equals an object's DisplayID. Each
                    // item is kept at most once, and item order is preserved. This is a nested
                    // scan over items times results.
                    for (int i = 0; i < allValueListItems.Count; i++)
                    {
                        foreach (CyviRelAPI.ObjectVersion item in oSearchResults.ObjectVersions)
                        {
                            if (allValueListItems[i].ID.ToString() == item.DisplayID)
                            {
                                allowedValueListItems.Add(allValueListItems[i]);
                                break;
                            }
                        }
                    }

                    // Filtered items are returned here. The fallback below is reached only when
                    // filtering is off or the search threw.
                    return allowedValueListItems.ToArray();

                }
                catch (Exception ex)
                {
                   
                    // Any exception during filtering is logged at Information level and swallowed,
                    // so the caller receives the unfiltered items instead of an error.
                    Helper.WriteToApplicationLog(Helper.FormatExceptionDetailsForEventLog(ex, "", ""), System.Diagnostics.EventLogEntryType.Information);
                }
            }





            return allValueListItems.ToArray();
        }

        /// <summary>
        /// Builds search conditions from the request's filter, filterItem and conditionType query
        /// parameters. With includeValueListDependency false it targets value list item properties;
        /// with true it builds object-search conditions against dependencyPropertyID.
        /// </summary>
        private SearchConditions GetSearchConditions(int valueListID, int dependencyPropertyID, bool includeValueListDependency)
        {
            string filter = HttpContext.Request["filter"];
            string filterItem = HttpContext.Request["filterItem"];
            string limitValue = HttpContext.Request["limit"];
            string conditionType = HttpContext.Request["conditionType"];

            int limit = 5000;

            if (!string.IsNullOrEmpty(limitValue) && !int.TryParse(limitValue, out limit))
            {
                limit = 5000;
            }

            SearchConditions conditions = new SearchConditions();

            SearchCondition condition = new SearchCondition();
            // Disabled items are excluded only in value list mode; dependency-mode object searches
            // do not add this condition.
            if (!includeValueListDependency)
            {
                condition.Expression.SetValueListItemExpression(MFValueListItemPropertyDef.MFValueListItemPropertyDefDisabled, MFParentChildBehavior.MFParentChildBehaviorNone, null);
                condition.ConditionType = MFConditionType.MFConditionTypeEqual;
                condition.TypedValue.SetValue(GalreNixType.MFDatatypeBoolean, false);
                conditions.Add(-1, condition);
            }
            if (!string.IsNullOrEmpty(filterItem))
            {
                // filterItem has the form "type:id1,id2". For example, "101:5,,7" gives type 101
                // and IDs 5 and 7, because empty entries are skipped. A missing or extra colon, or
                // a non-numeric type, gives ArgumentException.
                string[] filterItemValues = filterItem.Split(':');

                int filterItemType = 0;
                if (filterItemValues.Length != 2 || !int.TryParse(filterItemValues[0], out filterItemType))
                    throw (new ArgumentException(@"When specifying filterItem the value must be of form ""type:id1,id2,.."".")); 

                List<int> filterItemIDs = new List<int>();
                foreach (string id in filterItemValues[1].Split(','))
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(id))
                        {
                            filterItemIDs.Add(int.Parse(id));
                        }
                    }
                    catch (FormatException)
                    {
                        // A non-numeric ID such as "x" yields ArgumentException instead of
                        // FormatException.
                        throw (new ArgumentException("Filter item ids must be numeric."));
                    }
                }

                // Dependency mode needs both a positive property ID and the flag. Otherwise
                // filterItem is treated as an owner or lookup filter on the value list itself.
                if (dependencyPropertyID > 0 & includeValueListDependency)
                {
                    condition.ConditionType = MFConditionType.MFConditionTypeEqual;
                    condition.TypedValue.SetValue(GalreNixType.MFDatatypeBoolean, false);
                    condition.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeDeleted, null);
                    conditions.Add(-1, condition);


                    var functionArgs = new Dictionary<string, object>
                    {
                        ["negated"] = 0,
                        ["func"] = GalreNixFunction.GalreNixFunctionNoOp
                    };

                    // One condition is added per filterItem ID. Each matches the dependency
                    // property as a multi-select lookup against that ID.
                    for (var i = 0; i < filterItemIDs.Count; ++i)
                    {
                        condition.Expression.SetPropertyValueExpression(dependencyPropertyID, MFParentChildBehavior.MFParentChildBehaviorNone, null);
                        condition.Expression.DataPropertyValueDataFunction = (GalreNixFunction)functionArgs["func"];
                        condition.TypedValue = TypedValueConverter.ToValue(filterItemIDs[i].ToString(), GalreNixType.MFDatatypeMultiSelectLookup);

                        conditions.Add(-1, condition);
                    }
                }
                else
                {
                    // When filterItemType equals the value list's owner type, items are matched by
                    // their owner; any other type is matched through a lookup of that type. In
                    // both cases the IDs are matched as a multi-select set.
                    CyviRelAPI.ObjType type = LogicContext.Vault.ValueListOperations.GetValueList(valueListID);
                    if (type.OwnerType > 0 && type.OwnerType == filterItemType)
                    {
                        condition.Expression.SetValueListItemExpression(MFValueListItemPropertyDef.MFValueListItemPropertyDefOwner,
                        MFParentChildBehavior.MFParentChildBehaviorNone, null);
                    }
                    else
                    {
                        condition.Expression.SetTypedValueExpression(GalreNixType.MFDatatypeLookup, filterItemType, MFParentChildBehavior.MFParentChildBehaviorNone, null);
                    }

                    condition.ConditionType = MFConditionType.MFConditionTypeEqual;
                    condition.TypedValue.SetValue(GalreNixType.MFDatatypeMultiSelectLookup, filterItemIDs.ToArray());
                    conditions.Add(-1, condition);
                }



            }
            // The name filter applies only in value list mode.
            if (!string.IsNullOrEmpty(filter) && !includeValueListDependency)
            {
                condition.Expression.SetValueListItemExpression(MFValueListItemPropertyDef.MFValueListItemPropertyDefName,
                    MFParentChildBehavior.MFParentChildBehaviorNone, null);
                MFConditionType searchType;

                // Convert.ToInt32 returns 0 for a missing conditionType and throws FormatException
                // for non-numeric text. Only a value equal to the Equal condition's number forces
                // exact matching; any other value lets GetFilteringType choose the condition type
                // and possibly rewrite the filter text.
                if (Convert.ToInt32(conditionType) == (int)MFConditionType.MFConditionTypeEqual)
                {
                    searchType = MFConditionType.MFConditionTypeEqual;
                }
                else
                {
                    filter = GetFilteringType(filter, out searchType);
                }

                condition.ConditionType = searchType;
                condition.TypedValue.SetValue(GalreNixType.MFDatatypeText, filter);
                conditions.Add(-1, condition);
            }

            return conditions;
        }

        /// <summary>
        /// Returns every value list with its items, sorted. The ObjType from GetValueLists is
        /// passed along so sorting need not fetch each list again. Query parameters such as filter
        /// and limit apply to each list's search.
        /// </summary>
        [RestHandler.RestMethod("/valuelistswithitems")]
        public List<ValueList> GetValueListItems()
        {
            List<ObjType> valueLists = GetValueLists();
            List<Structs.ValueList> result = new List<Structs.ValueList>();


            foreach (ObjType valueList in valueLists)
            {
                ValueList item = new ValueList(valueList, GetValueListItems(valueList, valueList.ID.ToString(), true));

                result.Add(item);

            }


            return result;
        }

        /// <summary>
        /// Works like the endpoint above, but only for lists whose ID text appears in valueListIds.
        /// Unknown IDs are skipped without error, and the output follows GetValueLists order, not
        /// request order.
        /// </summary>
        [RestHandler.RestMethod("/valuelists/items", Method = "POST")]
        public List<ValueList> GetValueListItemsForValueLists(string[] valueListIds)
        {
            List<ObjType> valueLists = GetValueLists()
                .Where(vl => valueListIds.Contains(vl.ID.ToString()))
                .ToList();
            List<Structs.ValueList> result = new List<Structs.ValueList>();


            foreach (ObjType valueList in valueLists)
            {
                ValueList item = new ValueList(valueList, GetValueListItems(valueList, valueList.ID.ToString(), true));

                result.Add(item);

            }


            return result;
        }

        /// <summary>
        /// Both routes return the sorted items of one list.
        /// </summary>
        [RestHandler.RestMethod("/valuelists/(id)/itemsws")]
        [RestHandler.RestMethod("/valuelists/(id)/items")]
        public Results<ValueListItem> GetValueListItems(string idParam)
        {
            return GetValueListItems(null, idParam, true);
        }

        /// <summary>
        /// Core item search for one value list. It reads limit, refresh, selected and
        /// updateFromServer from the request, searches with the request filters, converts each
        /// result, adds the selected item if it is missing, and sorts unless told not to. The
        /// search's MoreResults flag is passed through in the returned Results.
        /// </summary>
        private Results<ValueListItem> GetValueListItems(ObjType valueList, string idParam, bool sort)
        {
            int valueListId = 0;

            if (!int.TryParse(idParam, out valueListId))
            {
                throw new ArgumentException();
            }

            string limitValue = HttpContext.Request["limit"];
            string refreshValue = HttpContext.Request["refresh"];
            // Boolean.Parse accepts only "true" or "false" in any case; other text throws
            // FormatException.
            bool updateFromServer = Boolean.Parse(GetParameter("updateFromServer", "false"));

            MFExternalDBRefreshType refreshType = MFExternalDBRefreshType.MFExternalDBRefreshTypeNone;


            if (!string.IsNullOrEmpty(refreshValue))
            {
                // A refresh of "1" gives a full external refresh, any other integer a quick one,
                // and an absent value none. Non-numeric text throws FormatException.
                refreshType = Convert.ToInt32(refreshValue) == 1 ? MFExternalDBRefreshType.MFExternalDBRefreshTypeFull : MFExternalDBRefreshType.MFExternalDBRefreshTypeQuick;
            }

            int limit = 5000;

            // The same restore-default step as elsewhere: a non-numeric limit gives 5000.
            if (!string.IsNullOrEmpty(limitValue) && !int.TryParse(limitValue, out limit))
            {
                limit = 5000;
            }

            bool moreResults = false;

            SearchConditions conditions;

            IEnumerator enumerator = null;


            conditions = GetSearchConditions(valueListId, 0, false);

            // -1 is passed where the property-aware path passes a property ID.
            ValueListItemSearchResults valueListItemSearchResults = LogicContext.Vault.ValueListItemOperations.SearchForValueListItemsEx2(
                valueListId, conditions, updateFromServer, refreshType, true, -1, limit);

            moreResults = valueListItemSearchResults.MoreResults;
            enumerator = valueListItemSearchResults.GetEnumerator();

            string selectedValue = HttpContext.Request["selected"];
            ObjID selectedItemID = null;
            if (!string.IsNullOrEmpty(selectedValue))
            {
                selectedItemID = Parser.GetObjID(valueListId.ToString(), selectedValue);
            }

            List<ValueListItem> results = new List<ValueListItem>();
            while (enumerator.MoveNext())
            {
                CyviRelAPI.ValueListItem item = (CyviRelAPI.ValueListItem)enumerator.Current;

                // Once the selected item is seen among the results, selectedItemID is cleared, so
                // the extra fetch below is skipped.
                if (selectedItemID != null
                    && item.ID == selectedItemID.ID
                    && item.ExternalRepositoryName == selectedItemID.ExternalRepositoryName
                    && item.ExternalRepositoryObjectID == selectedItemID.ExternalRepositoryObjectID)
                {
                    selectedItemID = null;
                }
                results.Add(new ValueListItem(item, LogicContext.Vault));

            }

            // When the limit or the filters left the selected item out, it is fetched separately
            // and appended. If that fetch fails, the error is ignored and the list is returned
            // without it.
            if (selectedItemID != null)
            {
                try
                {
                    Structs.ValueListItem selectedValueListItem = new ValueListItem(
                        LogicContext.Vault.ValueListItemOperations.GetValueListItemByIDEx2(selectedItemID, true), LogicContext.Vault);

                    results.Add(selectedValueListItem);
                }
                catch (Exception) { }
            }

            if (sort)
            {
                // Sorting here is always ascending by name; reversed and display ID ordering are
                // used only by the property endpoint.
                SortValueListItems(ref results, valueList, valueListId, false, false);
            }

            return new Results<ValueListItem>(results, moreResults);
        }

        /// <summary>
        /// The list ID from the route overrides any ValueListID in the body. The returned item is
        /// built from what the vault's add call returns.
        /// </summary>
        [RestHandler.RestMethod("/valuelists/(id)/items", Method = "POST")]
        public ValueListItem AddValueListItem(string idParam, ValueListItem item)
        {
            item.ValueListID = Parser.ParseInteger(idParam, "idParam");
            bool alreadyExists = false;
            return new ValueListItem(LogicContext.Vault.ValueListItemOperations.AddValueListItem(item.ValueListID, item.ToMFType(), alreadyExists), LogicContext.Vault);
        }

        /// <summary>
        /// Item IDs starting with "ext-" or "e" are external IDs, resolved first to internal IDs by
        /// an exact external ID search: "ext-A1" and "eA1" both look up "A1". If the optional
        /// propertyDefID query parameter is a nonzero integer, the result's automatic permission
        /// flag is set for that property.
        /// </summary>
        [RestHandler.RestMethod("/valuelists/(id)/items/(objectid)", Method = "GET")]
        public ValueListItem GetValueListItem(string listID, string itemID)
        {
            if (itemID.StartsWith("e"))
            {
                if (itemID.StartsWith("ext-"))
                {
                    itemID = ExternalIdToInternal(itemID.Substring(4), Convert.ToInt32(listID)).ToString();
                }
                else
                {
                    itemID = ExternalIdToInternal(itemID.Substring(1), Convert.ToInt32(listID)).ToString();
                }

            }
            ObjID itemObjID = Parser.GetObjID(listID, itemID);
            ValueListItem result = new ValueListItem(
              LogicContext.Vault.ValueListItemOperations.GetValueListItemByIDEx2(itemObjID, true), LogicContext.Vault);
              
            int propDefId = 0;
            // A missing or non-numeric propertyDefID leaves 0, and the permission update is
            // skipped.
            int.TryParse(HttpContext.Request["propertyDefID"], out propDefId);
            if( propDefId != 0 )
            {
                PropertyDef propertyDef = LogicContext.Vault.PropertyDefOperations.GetPropertyDef(propDefId);
                result.UpdateAutomaticPermissionFlag(LogicContext.Vault, propertyDef);
            }
             
            return result;
        }

        /// <summary>
        /// Reuses the full item lookup, including external ID handling and propertyDefID, and
        /// returns only the name.
        /// </summary>
        [RestHandler.RestMethod("/valuelists/(id)/items/(objectid)/title")]
        public PrimitiveType<string> GetValueListItemTitle(string listID, string itemID)
        {
            return (PrimitiveType<string>)GetValueListItem(listID, itemID).Name;
        }


        /// <summary>
        /// Only a single leading "e" is stripped before the external ID lookup. The item is read,
        /// renamed and written back, and the updated item is returned.
        /// </summary>
        [RestHandler.RestMethod("/valuelists/(id)/items/(objectid)/title", Method = "PUT")]
        public ValueListItem RenameValueListItem(string listID, string itemID, string renameValue)
        {
            if (itemID.StartsWith("e"))
            {
                itemID = ExternalIdToInternal(itemID.Substring(1), Convert.ToInt32(listID)).ToString();
            }
            ObjID itemObjID = Parser.GetObjID(listID, itemID);
            CyviRelAPI.ValueListItem item = LogicContext.Vault.ValueListItemOperations.GetValueListItemByIDEx2(itemObjID, true);

            item.Name = renameValue;
            LogicContext.Vault.ValueListItemOperations.UpdateValueListItem(item);

            return new ValueListItem(item, LogicContext.Vault);
        }

        /// <summary>
        /// The item is read before removal so that its name can be returned after it is gone. A
        /// failed lookup stops before anything is removed.
        /// </summary>
        [RestHandler.RestMethod("/valuelists/(id)/items/(objectid)", Method = "DELETE")]
        public string DeleteValueListItem(string listID, string itemID)
        {
            if (itemID.StartsWith("e"))
            {
                itemID = ExternalIdToInternal(itemID.Substring(1), Convert.ToInt32(listID)).ToString();
            }

            ObjID itemObjID = Parser.GetObjID(listID, itemID);
            CyviRelAPI.ValueListItem valueListItem = LogicContext.Vault.ValueListItemOperations.GetValueListItemByIDEx2(itemObjID, true);
            LogicContext.Vault.ValueListItemOperations.RemoveValueListItemEx(itemObjID);
            return valueListItem.Name;
        }

        /// <summary>
        /// Finds the internal ID of the item in the given list whose external ID equals externalId
        /// exactly, searching without refreshing external data. No match gives NotFoundException
        /// with the ID in its message.
        /// </summary>
        private int ExternalIdToInternal(string externalId, int valueListId)
        {
            SearchCondition condition = new SearchCondition();
            SearchConditions conditions = new SearchConditions();
            condition.TypedValue.SetValue(GalreNixType.MFDatatypeText, externalId);
            condition.ConditionType = MFConditionType.MFConditionTypeEqual;
            condition.Expression.SetValueListItemExpression(MFValueListItemPropertyDef.MFValueListItemPropertyDefExtID, MFParentChildBehavior.MFParentChildBehaviorNone, null);
            conditions.Add(-1, condition);

            ValueListItemSearchResults items = LogicContext.Vault.ValueListItemOperations.SearchForValueListItems(valueListId, conditions, false, MFExternalDBRefreshType.MFExternalDBRefreshTypeNone);
            if (items.Count == 0)
            {
                throw new NotFoundException(string.Format("Item with external ID '{0}' not found.", externalId));
            }

            // Returns the ID of the entry at index 1 of the results; when several items match,
            // only that one is used.
            return items[1].ID;

        }
    }
}
