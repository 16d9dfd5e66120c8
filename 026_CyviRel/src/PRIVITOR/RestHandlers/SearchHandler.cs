/*
 * Exposes REST endpoints that turn query-string parameters into search conditions, run object and
 * view searches, save and update search views, export results as a CSV download, and answer an
 * OpenSearch-style feed. Each query key is read by the static operatorParser tree into a state
 * dictionary (condition, negation count, search kind, id, flags), and ParseSearchConditions turns
 * that state and the parameter value into SearchCondition objects. Search, SearchWithinObjectType,
 * the count endpoints, AddView and UpdateView call ParseSearchConditions and then PerformSearch or
 * SearchInPath. ExportDataToFile reuses SearchInPath or client-supplied versions, then streams
 * rows through constructExportData. The lookup tables and negation map are filled once by the
 * static constructor.
 */
using CyviRel.Web.Service;
using CyviRel.Web.Service.Structs;
using CyviRel.Web.Resources;
using PRIVITOR.Utils;
using CyviRelAPI;
using CyviRel.Web.Service.Utils;
using Newtonsoft.Json;
using MivaLia;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Script.Serialization;
using CyviRel.Web.Service.Structs.SFFederatedSearch;
using ParserTree;
using System.Collections;
using NUglify.Helpers;
using FolderContentItems = CyviRel.Web.Service.Structs.FolderContentItems;
using FolderDef = CyviRel.Web.Service.Structs.FolderDef;
using ObjectFile = CyviRel.Web.Service.Structs.ObjectFile;
using ObjectVersion = CyviRel.Web.Service.Structs.ObjectVersion;
using ObjectVersionAndProperties = CyviRel.Web.Service.Structs.ObjectVersionAndProperties;
using ObjType = CyviRel.Web.Service.Structs.ObjType;
using ObjVer = CyviRel.Web.Service.Structs.ObjVer;
using PropertyValue = CyviRel.Web.Service.Structs.PropertyValue;
using View = CyviRel.Web.Service.Structs.View;
using SearchCondition = CyviRelAPI.SearchCondition;
using SearchConditions = CyviRelAPI.SearchConditions;
using ObjVers = CyviRelAPI.ObjVers;
using Lookup = CyviRelAPI.Lookup;
using Lookups = CyviRelAPI.Lookups;

namespace PRIVITOR.RestHandlers
{
    /// <summary>
    /// Searches objects by conditions.
    /// </summary>
    
    public partial class SearchHandler : RestHandler
    {
        /// <summary>
        /// Kind of search a query key selects. The operator parser stores one of these values under
        /// the "search" state key, and ParseSearchConditions branches on it; ObjectType, Deleted
        /// and ObjectID reach the state through the statusSearches table rather than through a
        /// CharNode.
        /// </summary>
        private enum ParamType
        {
            QuickSearch = 0,
            Property = 1,
            ValueList = 2,
            TypedValue = 3,
            ExportedSearch = 4,
            ObjectType = 5,
            Deleted = 6,
            ObjectID = 7
        };

        #region Query parsing

        /// <summary>
        /// Lookup tables keyed by a single lower-case character, used as DictionaryNode sources in
        /// operatorParser. Values are stored as object so that flags, functions, data types and
        /// ParamType values can share the same dictionary type; the static constructor fills them.
        /// </summary>
        private static Dictionary<char, object> searchFrom = new Dictionary<char, object>();
        private static Dictionary<char, object> matchWords = new Dictionary<char, object>();
        private static Dictionary<char, object> propertyTypes = new Dictionary<char, object>();
        /// <summary>
        /// Filled with three entries in the static constructor: 'o' for an object type condition,
        /// 'd' for the deleted status and 'i' for an object ID.
        /// </summary>
        private static Dictionary<char, object> statusSearches = new Dictionary<char, object>();
        private static Dictionary<char, object> dataFunctions = new Dictionary<char, object>();

        private const string regexforLink = "^([\\+|\\-|\\=]|ftp://|www\\.[^.]|http://|https://)|(@)";

        /// <summary>
        /// Static field initializers, including operatorParser and negatedOperators, run before
        /// this body. The tree is therefore built with these same dictionary instances while they
        /// are still empty, and this body fills those instances; negatedOperators already exists
        /// here even though it is declared further down.
        /// </summary>
        static SearchHandler()
        {
            statusSearches['o'] = ParamType.ObjectType;
            statusSearches['d'] = ParamType.Deleted;
            statusSearches['i'] = ParamType.ObjectID;

            // Copies the shared character mappings into object-valued dictionaries so
            // DictionaryNode can store the mapped enum value in the parser state.
            foreach (KeyValuePair<char, MFFullTextSearchFlags> pair in Mappings.searchFrom)
            {
                searchFrom.Add(pair.Key, pair.Value);
            }

            foreach (KeyValuePair<char, MFFullTextSearchFlags> pair in Mappings.matchWords)
            {
                matchWords.Add(pair.Key, pair.Value);
            }

            foreach (KeyValuePair<char, GalreNixFunction> pair in Mappings.dataFunctions)
            {
                dataFunctions.Add(pair.Key, pair.Value);
            }

            // One entry per data type value. The key is lower-cased because ParseSearchConditions
            // lower-cases every query key before parsing, so a type letter matches whatever its
            // case was in the URL; if two types share a lower-case character, the later one
            // overwrites the earlier.
            foreach (GalreNixType type in Enum.GetValues(typeof(GalreNixType)))
            {
                char dataType = DataTypeCharMapping.GetDataType(type);
                propertyTypes[Char.ToLower(dataType)] = type;
            }

            // Only one direction is listed here; the loop below adds the reverse pairs.
            negatedOperators[MFConditionType.MFConditionTypeContains] = MFConditionType.MFConditionTypeNotContains;
            negatedOperators[MFConditionType.MFConditionTypeEqual] = MFConditionType.MFConditionTypeNotEqual;
            negatedOperators[MFConditionType.MFConditionTypeGreaterThan] = MFConditionType.MFConditionTypeLessThanOrEqual;
            negatedOperators[MFConditionType.MFConditionTypeLessThan] = MFConditionType.MFConditionTypeGreaterThanOrEqual;
            negatedOperators[MFConditionType.MFConditionTypeMatchesWildcardPattern] = MFConditionType.MFConditionTypeNotMatchesWildcardPattern;
            negatedOperators[MFConditionType.MFConditionTypeStartsWith] = MFConditionType.MFConditionTypeNotStartsWith;

            // Copy mappings to both directions
            foreach (MFConditionType op in new List<MFConditionType>(negatedOperators.Keys))
            {
                // Iterates a copied key list because writing into a Dictionary while enumerating
                // its Keys throws InvalidOperationException. Afterwards the map holds twelve
                // entries, for example Equal↔NotEqual, GreaterThan↔LessThanOrEqual and
                // LessThan↔GreaterThanOrEqual, which covers every condition type the operator tree
                // can produce, so the negation lookups in ParseSearchConditions and GetOperator
                // find a match.
                negatedOperators[negatedOperators[op]] = op;
            }
        }

        /// <summary>
        /// Parses a lower-cased query key. The reverse part reads trailing characters: one '&lt;'
        /// gives LessThanOrEqual and "&lt;&lt;" gives LessThan, '&gt;' and "&gt;&gt;" likewise, '*'
        /// gives Contains and "**" a wildcard match, '^' StartsWith, none gives Equal, and each '!'
        /// raises "negated". The forward part picks the search kind: 'q' with optional target and
        /// word letters, "exported", 'p' with optional type letter, integer "id" and optional 'f'
        /// plus function letter, "vl" plus id, "tv", or a status letter. Because '=' separates key
        /// and value in the URL, "p1005&lt;=5" arrives as key "p1005&lt;".
        /// </summary>
        public static Tree operatorParser = new Tree(
            new SequentialNode(
                new ReverseNode(   // Match from the end of the string 
                    // Parse condition chars..
                    new SequentialNode
                    (
                        new MatchNode(
                            new CharNode('<', new CharNode('<', "condition", MFConditionType.MFConditionTypeLessThan), new ValueNode("condition", MFConditionType.MFConditionTypeLessThanOrEqual)),
                            new CharNode('>', new CharNode('>', "condition", MFConditionType.MFConditionTypeGreaterThan), new ValueNode("condition", MFConditionType.MFConditionTypeGreaterThanOrEqual)),
                            new CharNode('*', new CharNode('*', "condition", MFConditionType.MFConditionTypeMatchesWildcardPattern), new ValueNode("condition", MFConditionType.MFConditionTypeContains)),
                            new CharNode('^', "condition", MFConditionType.MFConditionTypeStartsWith),
                            new ValueNode("condition", MFConditionType.MFConditionTypeEqual)
                        ),
                        // Parse '!'s (negation) incrementing its value
                        new WhileNode("negated",
                            new CharNode('!')
                        )
                    )
                ),
                new MatchNode(
                    new CharNode('q',
                        "search", ParamType.QuickSearch,

                        // Check what to search from and perform search 
                        new IParserNode[] { new SequentialNode
                        (
                            new DictionaryNode(searchFrom, "target", true),
                            new DictionaryNode(matchWords, "words", true),
                            new Leaf()
                        )}
                    ),

                    new CharNode("exported",
                        "search", ParamType.ExportedSearch
                    ),

                    new CharNode('p',
                        "search", ParamType.Property,
                        new IParserNode[] { new SequentialNode
                        (
                            new DictionaryNode(propertyTypes, "type", true, false),
                            new IntegerNode("id"),
                            new CharNode('f', new DictionaryNode(dataFunctions, "func", true, true)),
                            new Leaf()
                        ) }
                    ),

                    new CharNode("vl",
                        "search", ParamType.ValueList,
                        new IParserNode[] { new SequentialNode
                        (
                            new IntegerNode("id"),
                            new Leaf()
                        ) }
                    ),

                    new CharNode("tv",
                        "search", ParamType.TypedValue,
                        new IParserNode[] { new SequentialNode
                        (
                            new Leaf()
                        ) }
                    ),

                    new DictionaryNode(statusSearches,
                        "search",
                        new Leaf()
                    )
                )
            )
        );

        /// <summary>
        /// Parses a parameter value when GARTANOCompatibility is on. "$0" takes the first branch
        /// and sets a "null" flag; otherwise a StringBuilder entry "value" is seeded with an empty
        /// string and extended one character at a time. ParseSearchConditions reads only the
        /// "value" entry, so a value without it becomes an empty string there.
        /// </summary>
        private static Tree valueParser = new Tree(
            new CharNode("$0", "null", true,
                new Leaf()
            ),
            new SequentialNode
            (
                new StringBuilderNode(
                    "value", "" // Bootstrap empty string value into the (StringBuilder) state
                ),
                new WhileNode(
                    new StringBuilderNode(
                        "value", 1
                    )
                )
            )
        );

        #endregion


        /// <summary>
        /// Symmetric map from an operator to its negation. Each '!' in a key applies it once, so an
        /// even count of '!' returns the original operator.
        /// </summary>
        private static Dictionary<MFConditionType, MFConditionType> negatedOperators = new Dictionary<MFConditionType, MFConditionType>();

        /// <summary>
        /// Performs a search.
        /// </summary>
        /// <returns></returns>
        /// <summary xml:lang="fi">
        /// Suorittaa haun.
        /// </summary>
        /// <returns></returns>
        [RestMethod("/objects")]
        public Results<ObjectVersion> Search()
        {
            // Defaults to 500. "limit" is on the reserved list in ParseSearchConditions, so it
            // never becomes a search condition.
            int limit = Parser.ParseInteger(GetParameter("limit", "500"), "limit");

            // false keeps deleted objects out unless a 'd' parameter says otherwise, because a
            // Deleted = false condition is appended by default.
            SearchConditions SCs = ParseSearchConditions(false);

            return PerformSearch(SCs, limit);
        }

        /// <summary>
        /// Performs a search in a given object type.
        /// </summary>
        /// <returns></returns>
        /// <summary xml:lang="fi">
        /// Suorittaa haun annetussa objektityypissä.
        /// </summary>
        /// <returns></returns>
        [RestMethod("/objects/(type)")]
        public Results<ObjectVersion> SearchWithinObjectType(string typeParam)
        {
            // The object type comes from the URL segment, not the query string.
            int objType = Parser.ParseInteger(typeParam, "objectType");
            int limit = Parser.ParseInteger(GetParameter("limit", "500"), "limit");

            SearchConditions SCs = ParseSearchConditions(false); // Appends the search parameters to SCs

            // Restricts results to the requested type by comparing the object type status with
            // objType as a lookup value; for /objects/0 this adds ObjectTypeID = 0 after the query
            // conditions.
            SearchCondition statusSC = new SearchCondition();
            statusSC.ConditionType = MFConditionType.MFConditionTypeEqual;
            statusSC.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeObjectTypeID);
            statusSC.TypedValue.SetValue(GalreNixType.MFDatatypeLookup, objType);

            SCs.Add(-1, statusSC);

            return PerformSearch(SCs, limit);
        }

        /// <summary>
        /// Runs a conditions search that also includes objects outside managed views, with limit as
        /// the result cap. sortBy defaults to "score" and is compared case-insensitively; a numeric
        /// sortBy skips the score sort and re-sorts the wrapped results by that property def ID,
        /// and any other text keeps the order returned by the search.
        /// </summary>
        private Results<ObjectVersion> PerformSearch(SearchConditions SCs, int limit)
        {
            // Actual search.
            ObjectSearchResults results = LogicContext.Vault.ObjectSearchOperations.SearchForObjectsByConditionsEx(
                SCs,
                MFSearchFlags.MFSearchFlagIncludeObjectsNotInManagedViews,
                false,
                limit,
                60
            );
            // Sort
            string sortBy = GetParameter("sortBy", "score");
            if (sortBy.Equals("score", StringComparison.InvariantCultureIgnoreCase))
            {
                // Set to score
                results.SortByScore(false);
            }

            // MoreResults is carried over so clients can tell when the limit truncated the result
            // set.
            Results<ObjectVersion> r = new Results<ObjectVersion>(ObjectVersion.ParseVersions(results.Cast<CyviRelAPI.ObjectVersion>()), results.MoreResults);

            int propertySort;
            if (int.TryParse(sortBy, out propertySort))
            {
                r.SortByProperty(propertySort, LogicContext);
            }

            return r;
        }

        [RestMethod("/objects/count")]
        public PrimitiveType<int> SearchCount()
        {
            // Runs the full search and counts what came back, so the same limit parameter that
            // caps Search also caps this count.
            return Search().Items.Length;
        }

        [RestMethod("/objects/(type)/count")]
        public PrimitiveType<int> SearchWithinObjectTypeCount(string typeParam)
        {
            // Same as SearchCount but through the object-type route, so the extra object type
            // condition applies.
            return SearchWithinObjectType(typeParam).Items.Length;
        }

        /// <summary>
        /// Perfoms a search within the specified view.
        /// </summary>
        /// <param name="path">The path of the search folder.</param>
        /// <returns>An array containing <see cref="MFiles.Web.Service.Structs.ObjectVersion"/> instances.</returns>
        /// <summary xml:lang="fi">
        /// Suorittaa haun annetun näkymän sisällä.
        /// </summary>
        /// <param name="path">Hakukansion polku.</param>
        /// <returns><see cref="MFiles.Web.Service.Structs.ObjectVersion"/>-instanssien muodostama joukko.</returns>
        [RestMethod("/views/(path)/objects", CaseSensitiveParameters = true)]
        public Results<ObjectVersion> SearchObjects(string path)
        {
            // SearchInPath performs the view search; only entries of the object version item type
            // are kept and every other folder item type is dropped.
            FolderContentItems items = SearchInPath(path);

            Results<ObjectVersion> result = new Results<ObjectVersion>(
                items.Items.Where(i => i.FolderContentItemType == MFFolderContentItemType.MFFolderContentItemTypeObjectVersion).Select(i => i.ObjectVersion),
                items.MoreResults
            );

            // sortBy must be an integer here; the default -1, or any negative number, keeps the
            // order produced by SearchInPath.
            int sortBy = Parser.ParseInteger(GetParameter("sortBy", "-1"), "sortBy");
            if (sortBy >= 0)
            {
                result.SortByProperty(sortBy, LogicContext);
            }

            return result;
        }

        // Method for doing export
        [RestMethod("/views/exportdatatofile", Method = "POST")]
        public void ExportDataToFile()
        {
            // Export request: PropertyDefIds, PropertyNames and propertyColumnIDs are parallel
            // JSON arrays. Names become the header row, ids select the cell values, and column ids
            // are matched by position in exportObjectsData; timeZoneOffset is in minutes and
            // shifts the file name date.
            JavaScriptSerializer js_ser = new JavaScriptSerializer();
            // Get getfile parameters values
            string exportTimeZONEOffset = HttpContext.Request.Form["timeZoneOffset"];
            string IDsJSON = HttpContext.Request.Form["PropertyDefIds"];
            string namesJSON = HttpContext.Request.Form["PropertyNames"];
            string isPerformSearch = HttpContext.Request.Form["isPerformSearch"];
            string columnIDJSON = HttpContext.Request.Form["propertyColumnIDs"];
            List<int> exportPropertyIDs = js_ser.Deserialize<int[]>(IDsJSON).ToList();
            List<string> exportPropertyNames = js_ser.Deserialize<string[]>(namesJSON).ToList();
            List<int> exportPropertyColumnIDs = js_ser.Deserialize<int[]>(columnIDJSON).ToList();

            // Vault-level settings decide whether the server repeats the view search or exports
            // the object versions the client posted.
            MivaLia.Settings mfSettings = new MivaLia.Settings(LogicContext, LogicContext.Vault.GetGUID(), true);

            // Create file and write response
            if (mfSettings.VaultLevel.ExportViewMaxLimit > 0)
            {
                // When the vault sets a maximum, the view is searched again on the server.
                // SearchInPath prefers the "limit" and "maximumRows" headers over query
                // parameters, and reads "isPerformSearch" to decide whether a search def is
                // appended to the view path, so these headers have to be added before the call.
                HttpContext.Request.Headers.Add("limit", mfSettings.VaultLevel.ExportViewMaxLimit.ToString());
                HttpContext.Request.Headers.Add("maximumRows", mfSettings.VaultLevel.ExportViewMaxLimit.ToString());
                HttpContext.Request.Headers.Add("isPerformSearch", isPerformSearch);
                HttpContext.Request.Headers.Add("X-Extensions", "GARTANO");
                string viewPath = HttpContext.Request.Form["viewPath"];
                FolderContentItems items = SearchInPath(viewPath);

                // Items without an ObjectVersion are skipped; MoreResults is forwarded so the file
                // can state that results exceeded the limit.
                List<ObjVer> objects = items.Items.Where(folderContentItem => folderContentItem.ObjectVersion != null)
                .Select(folderContentItem => folderContentItem.ObjectVersion.ObjVer).ToList();
                constructExportData(objects, exportPropertyNames, exportPropertyIDs, exportTimeZONEOffset, items.MoreResults, exportPropertyColumnIDs);
            }
            else
            {
                // Without a vault maximum, the object versions listed by the client are exported
                // as given and no "more results" note is added.
                string ObjectDetailsJSON = HttpContext.Request.Form["ObjectsDetails"];
                List<ObjVer> objects = js_ser.Deserialize<List<ObjVer>>(ObjectDetailsJSON);
                constructExportData(objects, exportPropertyNames, exportPropertyIDs, exportTimeZONEOffset, false, exportPropertyColumnIDs);
            }
        }

        /// <summary>
        /// Perfoms a search within the specified view.
        /// </summary>
        /// <param name="path">The path of the search folder.</param>
        /// <returns>An array containing <see cref="MFiles.Web.Service.Structs.ObjectVersion"/> instances.</returns>
        /// <summary xml:lang="fi">
        /// Suorittaa haun annetun näkymän sisällä.
        /// </summary>
        /// <param name="path">Hakukansion polku.</param>
        /// <returns><see cref="MFiles.Web.Service.Structs.ObjectVersion"/>-instanssien muodostama joukko.</returns>
        [RestMethod("/views/(path)/searchws", CaseSensitiveParameters = true)]
        public FolderContentItems SearchInPath(string path)
        {
            // The path is converted to folder defs and, unless it contains "_tempsearch", rebuilt
            // from them so the returned path is in the normalized form; the check is
            // case-sensitive.
            CyviRelAPI.FolderDefs defs = FolderDefConverter.ToFolderDefs(path);
            if (!path.Contains("_tempsearch"))
            {
                path = FolderDefConverter.ToPath(defs);
            }
            // Defaults to 200, lower than the 500 used by Search. A "limit" request header, such
            // as the one ExportDataToFile injects, replaces the query value.
            int limit = Parser.ParseInteger(GetParameter("limit", "200"), "limit");
            var requestHeaders = Utils.Helper.GetRequestHeaderValues(HttpContext.Request.Headers, "limit");
            if (requestHeaders != null && requestHeaders.Length > 0)
            {
                limit = Parser.ParseInteger(requestHeaders[0], "limit");
            }
            // Only page 0 combined with the exact "_tempsearch" path takes the direct search
            // branch below.
            int currentPageNo = Parser.ParseInteger(GetParameter("currentPageNumber", "0"), "currentPageNumber");
            int maximumRows = Parser.ParseInteger(GetParameter("maximumRows", "0"), "maximumRows");
            var maximumRowsHeaders = Utils.Helper.GetRequestHeaderValues(HttpContext.Request.Headers, "maximumRows");
            if (maximumRowsHeaders != null && maximumRowsHeaders.Length > 0)
            {
                maximumRows = Parser.ParseInteger(maximumRowsHeaders[0], "maximumRows");
            }

            // A non-empty folder path means searching inside a view; ParseSearchConditions then
            // adds no default Deleted = false condition.
            bool viewWithinParent = defs.Count > 0;

            SearchConditions SCs = ParseSearchConditions(viewWithinParent); // Appends the search parameters to SCs

            // True when no condition already pins the object type with equality; only then may the
            // direct search group results by object type.
            bool headerSearch = !Enumerable.Any(SCs.Cast<SearchCondition>(), sc => sc.ConditionType == MFConditionType.MFConditionTypeEqual &&
                                                                sc.Expression.Type == MFExpressionType.MFExpressionTypeStatus &&
                                                                sc.Expression.DataStatusValueType == MFStatusType.MFStatusTypeObjectTypeID);


            // Build the search definition from view path
            SearchDef def = new SearchDef();
            // Used only in the folder-contents branch, where the definition is appended to the
            // path as a search folder def.
            def.Conditions = SCs;

            if (viewWithinParent)
            {
                // Apply to all versions of an object
                def.LookInAllVersions = true;
                // Inside a parent view the search looks at every version instead of collapsing to
                // the latest visible one.
                def.ReturnLatestVisibleVersion = false;
            }

            string szSerialized;
            ExpressionEx expressionEx;
            string displayGroupingParam;
            // Reads the serialized view mode name, the view expression and the display grouping
            // from the folder defs; these are passed through to the FolderContentItems result.
            FolderDefConverter.ExtractViewParametersFromFolderPath(
                LogicContext,
                defs,
                out szSerialized,
                out expressionEx,
                out displayGroupingParam);


            //if we are trying to open the vault root folder as a workstation client, name the view accordingly.
            if (szSerialized == "_vaultroot")
            {
                // The root folder has no view mode of its own, so the search folder's stored mode
                // is loaded instead.
                szSerialized = "_searchfolder";
            }
            //Deserializing for the modes like List, Group by Property, owner draw etc
            ViewModeInfo serializedViewMode = ViewModeInfo.UnserializeViewMode(LogicContext, 
                                                                            szSerialized);
            // UI state is always read for the unmanaged-folder location, whatever the path.
            FolderUIState folderUIState = new FolderUIState(FolderUIStateProvider.GetUIState(new CyviRel.Web.Service.Structs.Input.FolderInfo(MFFolderUIStateLocationType.MFFolderUIStateLocationTypeUnmanagedFolder), false, LogicContext));

            // Serialize the search as a special folder def.
            List<FolderDef> folderDefs = new List<FolderDef>();
            // SearchDefs can only be placed at the start of a folder path. Folder path is consumed in right-to-left direction.
            folderDefs.Add(new FolderDef(MFFolderDefType.MFFolderDefTypeSFD, 11));


            // When:
            //  - New browser window opened (current page is reset to 0)
            //  - Path is /_TempSearch (all items within a view is included in the path)
            if (currentPageNo == 0 && path.CompareTo("_tempsearch") == 0)
            {
                // Both branches choose ReturnOnlyObjectVersionsThatMatchCriteria when folder defs
                // exist; the grouping test only decides between GroupByObjectType and None when
                // defs is empty. Grouping applies when no object type condition exists and the
                // view mode is missing or groups objects by object type.
                MFSearchFlags extraFlags = MFSearchFlags.MFSearchFlagNone;
                if (headerSearch && (serializedViewMode == null || 
                                    (serializedViewMode.DisplayMode & GroupingInfo.GroupingInfoGroupObjectsByObjectType) == GroupingInfo.GroupingInfoGroupObjectsByObjectType))
                {
                    extraFlags = (defs.Count > 0) ? MFSearchFlags.MFSearchFlagReturnOnlyObjectVersionsThatMatchCriteria : MFSearchFlags.MFSearchFlagGroupByObjectType;
                }
                else
                {
                    extraFlags = (defs.Count > 0) ? MFSearchFlags.MFSearchFlagReturnOnlyObjectVersionsThatMatchCriteria : MFSearchFlags.MFSearchFlagNone;
                }

                // Only the exact lower-case string "true" adds the flag; "True" does not.
                if (GetParameter("resultsFromEachRepository", "") == "true")
                {
                    extraFlags |= MFSearchFlags.MFSearchFlagReturnResultsFromEachRepository;
                }

                // Included by default; any value other than "true" leaves objects outside managed
                // views out.
                if (GetParameter("includeUnmanaged", "true") == "true")
                {
                    extraFlags |= MFSearchFlags.MFSearchFlagIncludeObjectsNotInManagedViews;
                }

                // Direct search path: results go straight into FolderContentItems without listing
                // folder contents.
                ObjectSearchResults results = LogicContext.Vault.ObjectSearchOperations
                    .SearchForObjectsByConditionsEx(SCs, extraFlags, false, limit, 60);
                // Sort
                results.SortByScore(false);
                return new FolderContentItems(
                    results,
                    expressionEx,
                    "/" + path,
                    szSerialized,
                    serializedViewMode,
                    limit,
                    displayGroupingParam,
                    folderUIState,
                    folderDefs
                );
            }
            else
            {
                // GetValues returns null when the header is absent, and then the search def is
                // appended. A first value parsing to true also appends it; "false" lists the plain
                // view contents; an empty value array does not append it; text that is not a
                // boolean makes Convert.ToBoolean throw FormatException.
                string[] isPerformSearchArray = HttpContext.Request.Headers.GetValues("isPerformSearch");
                if (isPerformSearchArray == null || (isPerformSearchArray.Length != 0 && Convert.ToBoolean(isPerformSearchArray[0])))
                {
                    CyviRelAPI.FolderDef folderDef = new CyviRelAPI.FolderDef();

                    folderDef.SetSearchDef(def); // Search AS the last item in folder path.

                    // Appended at the end of the path, since the path is read right to left and
                    // the search must apply last.
                    defs.Add(-1, folderDef);
                }
                // Retrieve the contents of the search folder.
                CyviRelAPI.FolderContentItems results = LogicContext.Vault.ViewOperations.GetFolderContents(defs);
                // The returned def list starts with the search folder def added earlier, followed
                // by the converted path defs, including the appended search def when it was added.
                folderDefs.AddRange(APIFolderDefsToStructFolderDef(defs));
                return new FolderContentItems(
                    LogicContext,
                    results,
                    expressionEx,
                    "/" + path,
                    szSerialized,
                    serializedViewMode,
                    limit,
                    displayGroupingParam,
                    folderUIState,
                    true,
                    false,
                    folderDefs,
                    true);
            }


        }

        /// <summary>
        /// Builds conditions from every query-string key; values are read from Request.Params using
        /// the original key. Keys that fail operator parsing are skipped silently, while invalid
        /// operators or values for a recognized kind throw. viewSearch true removes the default
        /// Deleted = false condition. A single SearchCondition instance is filled for each accepted
        /// parameter and again for the closing deleted condition.
        /// </summary>
        public SearchConditions ParseSearchConditions(bool viewSearch)
        {
            SearchCondition SC = new SearchCondition();
            SearchConditions SCs = new SearchConditions();
            // false means a Deleted = false condition is appended after the loop; null means no
            // deleted condition at all, which is the start state for view searches.
            bool? searchDeletedItems = false;

            if(viewSearch)
            {
                searchDeletedItems = null;
            }

            foreach (string keyOriginal in HttpContext.Request.QueryString)
            {
                // A query entry with no name (for example "?abc") shows up under a null key.
                if (keyOriginal == null)
                {
                    continue;
                }

                // Lower-cased so the tree's letters and the propertyTypes keys match whatever case
                // the URL used; the value lookup below still uses the original key.
                string key = keyOriginal.ToLower();

                // Ignore reserved parameters
                if (key == "limit" || key == "restpath" || key == "currentpagenumber" || key == "maximumrows" || key == "_method" || key == "presharedkey" || key =="resultsfromeachrepository" || key == "includeunmanaged")
                {
                    // These keys control paging, limits, routing and search flags and must never
                    // become conditions.
                    continue;
                }

                string value = HttpContext.Request.Params[keyOriginal];

                String parsedValue;
                // With compatibility on, the value passes through valueParser and becomes "" when
                // no "value" entry is produced. Otherwise a single NUL character stands for null,
                // which later leads to NULL comparison values or the empty-value branches.
                if (Helper.GARTANOCompatibility)
                {
                    IDictionary<string, object> results = valueParser.Parse(value);

                    parsedValue = "";
                    if (results.ContainsKey("value"))
                    {
                        parsedValue = results["value"].ToString();
                    }
                }
                else // Use empty value then
                {
                    if (value == "\0")
                    {
                        parsedValue = null;
                    }
                    else
                    {
                        parsedValue = value;
                    }
                }

                // Remove everything before the first '_' if present (args always start with '_')
                int underISB = key.IndexOf('_');
                // Example: "x_p1005" becomes "p1005"; a key without '_' is left unchanged.
                if (underISB != -1)
                {
                    key = key.Substring(underISB + 1);
                }

                IDictionary<string, object> state = new Dictionary<string, object>();
                // Defaults the parser may not set: keys without '!' still read negated as 0, and
                // property searches without an 'f' function use NoOp.
                state["negated"] = 0;
                state["func"] = GalreNixFunction.GalreNixFunctionNoOp;

                try
                {
                    // Any key the tree cannot parse is treated as not being a search parameter.
                    operatorParser.Parse(key, state);
                }
                catch
                {
                    continue; // A parameter without operators is invalid
                }

                MFConditionType op = (MFConditionType)state["condition"];
                int negated = (int)state["negated"];

                // Each '!' applies the negation map once. "p1005!=7" arrives as key "p1005!" and
                // gives NotEqual; "p1005!!" gives Equal again.
                for (; negated > 0; negated--)
                {
                    op = negatedOperators[op];
                }

                SC.ConditionType = op;

                ParamType searchType = (ParamType)state["search"];
                // Set for kinds that add their own conditions directly to SCs, so SC itself is not
                // appended.
                bool dontAppend = false;

                if (searchType == ParamType.QuickSearch)
                {
                    // Plain '=' is treated as Contains; after this, every operator other than
                    // Contains is rejected.
                    if (SC.ConditionType == MFConditionType.MFConditionTypeEqual)
                    {
                        SC.ConditionType = MFConditionType.MFConditionTypeContains;
                    }

                    if (SC.ConditionType != MFConditionType.MFConditionTypeContains)
                    {
                        throw new ArgumentException("Quick search can only be performed with '*=' or '=' operators. These are handled the same.");
                    }

                    object target = null;
                    state.TryGetValue("target", out target);
                    // Without target letters, the quick search covers metadata, containers and
                    // relationships; without word letters it uses all-words matching.
                    // IncludeDeleted is always added below.
                    target = target ?? MFFullTextSearchFlags.MFFullTextSearch_MetadataMask | MFFullTextSearchFlags.MFFullTextSearch_Containers | MFFullTextSearchFlags.MFFullTextSearch_Relationships;
                    
                    object words = null;
                    state.TryGetValue("words", out words);
                    words = words ?? MFFullTextSearchFlags.MFFullTextSearch_AllWords;

                    // MFFullTextSearchFlags.MFFullTextSearch_IncludeDeleted
                    SC.Expression.SetAnyFieldExpression((MFFullTextSearchFlags)target | (MFFullTextSearchFlags)words | MFFullTextSearchFlags.MFFullTextSearch_IncludeDeleted);
                    // Decoded after the expression is set; a null result gives a NULL text value
                    // instead of a text value.
                    parsedValue = Helper.DecodeURIPart(parsedValue);

                    if (parsedValue != null)
                    {
                        SC.TypedValue.SetValue(GalreNixType.MFDatatypeText, parsedValue);
                    }
                    else
                    {
                        SC.TypedValue.SetValueToNULL(GalreNixType.MFDatatypeText);
                    }
                }
                else if (searchType == ParamType.TypedValue)
                {
                    // An empty value sets neither expression nor value here, yet SC is still
                    // appended after the branch chain.
                    if (!String.IsNullOrEmpty(parsedValue))
                    {
                        // The first character picks the data type through DataTypeCharMapping, and
                        // the remainder is converted as a value of that type.
                        char dataType = parsedValue[0];
                        GalreNixType GalreNixType = DataTypeCharMapping.GetDataType(dataType);

                        SC.Expression.SetTypedValueExpression(GalreNixType, 0, MFParentChildBehavior.MFParentChildBehaviorNone);

                        CyviRelAPI.TypedValue val = TypedValueConverter.ToValue(
                            parsedValue.Substring(1), GalreNixType
                        );

                        SC.TypedValue.SetValue(GalreNixType, val);
                    }
                }
                else if (searchType == ParamType.ValueList)
                {
                    // The id after "vl" is used both as the expression's value list and as the
                    // list searched for external IDs.
                    int propDef = (int)state["id"];

                    SC.Expression.SetTypedValueExpression(GalreNixType.MFDatatypeMultiSelectLookup, propDef, MFParentChildBehavior.MFParentChildBehaviorNone);

                    if (String.IsNullOrEmpty(parsedValue))
                    {
                        SC.TypedValue.SetValueToNULL(GalreNixType.MFDatatypeMultiSelectLookup);
                    }
                    else
                    {
                        // Example: "1,e42,3%2C4" yields 1, the internal ID of external ID "42",
                        // then 3 and 4, because a piece is decoded and split again on commas.
                        // Empty pieces from the first split are dropped.
                        string[] items = parsedValue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        List<int> ids = new List<int>();
                        foreach (string id in items)
                        {
                            if (id.StartsWith("e"))
                            {
                                // The 'e' prefix marks an external ID; ExternalIdToInternal throws
                                // NotFoundException when it is missing.
                                ids.Add(ExternalIdToInternal(id.Substring(1), propDef));
                            }
                            else
                            {
                                string[] decodedIds = Helper.DecodeURIPart(id).Split(new char[] { ',' });
                                for (int i = 0; i < decodedIds.Count(); i++)
                                {
                                    // int.Parse throws FormatException for a non-numeric or empty
                                    // piece left after decoding.
                                    ids.Add(int.Parse(decodedIds[i]));
                                }
                            }
                        }
                        SC.TypedValue.SetValue(GalreNixType.MFDatatypeMultiSelectLookup, ids.ToArray());
                    }
                }
                else if (searchType == ParamType.Property)
                {
                    int propDef = (int)state["id"];
                    GalreNixType GalreNixType;

                    // An explicit type letter in the key avoids fetching the property def from the
                    // vault.
                    if (state.ContainsKey("type"))
                    {
                        GalreNixType = (GalreNixType)state["type"];
                    }
                    else
                    {
                        GalreNixType = this.LogicContext.Vault.PropertyDefOperations.GetPropertyDef(propDef).DataType;
                    }

                    SC.Expression.SetPropertyValueExpression(propDef, MFParentChildBehavior.MFParentChildBehaviorNone);
                    // Comes from the 'f' part of the key, otherwise the NoOp default placed in the
                    // state.
                    SC.Expression.DataPropertyValueDataFunction = (GalreNixFunction)state["func"];

                    if (!String.IsNullOrEmpty(parsedValue))
                    {
                        if (GalreNixType == GalreNixType.MFDatatypeLookup)
                        {
                            // Example: "e42" on a lookup property is looked up in that property's
                            // value list and replaced by the internal ID as text before
                            // conversion.
                            if (parsedValue.StartsWith("e"))
                            {
                                int valueListId = this.LogicContext.Vault.PropertyDefOperations.GetPropertyDef(
                                    propDef).ValueList;
                                
                                int internalId = this.ExternalIdToInternal(parsedValue.Substring(1), valueListId);

                                parsedValue = internalId.ToString();
                            }
                        }
                        else if (GalreNixType == GalreNixType.MFDatatypeMultiSelectLookup)
                        {
                            // Each item is mapped the same way and the list is re-joined with
                            // commas: "e7,12" becomes "<internal ID of 7>,12". Empty items are
                            // kept here, unlike the value list branch.
                            string[] items = parsedValue.Split(new char[] { ',' });

                            string convertedValue = "";

                            for (int i = 0; i < items.Length; i++)
                            {
                                string item = items[i];

                                if (item.StartsWith("e"))
                                {
                                    // The property def is fetched again for every 'e' item in the
                                    // list.
                                    int valueListId = this.LogicContext.Vault.PropertyDefOperations.GetPropertyDef(propDef).ValueList;
                                    int internalId = this.ExternalIdToInternal(item.Substring(1), valueListId);

                                    item = internalId.ToString();
                                }

                                if (convertedValue == "")
                                {
                                    convertedValue = item;
                                }
                                else
                                {
                                    convertedValue = convertedValue + "," + item;
                                }
                            }

                            parsedValue = convertedValue;
                        }

                        // Decoded only after the external-ID mapping, so the 'e' test sees the
                        // value as it arrived.
                        parsedValue = Helper.DecodeURIPart(parsedValue);
                        SC.TypedValue = TypedValueConverter.ToValue(
                            parsedValue, GalreNixType
                        );
                    }
                    else
                    {
                        // An empty value compares against a NULL value of the property's data
                        // type.
                        SC.TypedValue.SetValueToNULL(GalreNixType);
                    }
                }
                else if (searchType == ParamType.ObjectType)
                {
                    // Tests use Contains, not a prefix check, and Substring(1) always drops the
                    // first character. "v" plus a filter name appends that predefined filter's
                    // conditions directly; Enum.Parse ignores case and throws ArgumentException
                    // for an unknown name.
                    if (parsedValue.Contains("v"))
                    {
                        dontAppend = true;
                        string predefinedSearchFilter = parsedValue.Substring(1);

                        SearchCriteria sc = new SearchCriteria();
                        MFPredefinedSearchFilterType filterType = (MFPredefinedSearchFilterType)Enum.Parse(typeof(MFPredefinedSearchFilterType), predefinedSearchFilter, true);
                        sc.PredefinedSearchFilter = filterType;

                        // The filter's own conditions go into SCs; SC is skipped through
                        // dontAppend.
                        foreach (SearchCondition searchCondition in sc.GetAsSearchConditions(false, false, false))
                        {
                            SCs.Add(-1, searchCondition);
                        }
                    }
                    else if (parsedValue == "0")
                    {
                        SC.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeObjectTypeID);
                        // Value "0" is not matched as object type 0 but replaced by the fixed
                        // lookup value set here.
                        SC.TypedValue.SetValue(GalreNixType.MFDatatypeLookup, -102);
                    }
                    else if (parsedValue.Contains("s"))
                    {
                        // Example: "s0,5" becomes "0,5", compared as a multi-select lookup of
                        // object types.
                        string values = parsedValue.Substring(1);
                        SC.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeObjectTypeID);
                        SC.TypedValue = TypedValueConverter.ToValue(values, GalreNixType.MFDatatypeMultiSelectLookup);
                    }
                    else
                    {
                        SC.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeObjectTypeID);
                        // Any other value must be a single integer object type; otherwise
                        // Int32.Parse throws FormatException.
                        SC.TypedValue.SetValue(GalreNixType.MFDatatypeLookup, Int32.Parse(parsedValue));
                    }
                }

                else if (searchType == ParamType.ObjectID)
                {
                    SC.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeObjectID);
                    // The value must be an integer object ID, compared with the key's operator.
                    SC.TypedValue.SetValue(GalreNixType.MFDatatypeInteger, Int32.Parse(parsedValue));
                }
                else if (searchType == ParamType.ExportedSearch)
                {
                    dontAppend = true;
                    // The exported search string adds its conditions directly to SCs.
                    SCs.AppendFromExportedSearchString(parsedValue);
                }

                // Deleted never appends inside the loop; it only records the choice, and the last
                // 'd' parameter wins.
                if (searchType == ParamType.Deleted)
                {
                    if (SC.ConditionType != MFConditionType.MFConditionTypeEqual)
                    {
                        throw new ArgumentException("The deleted condition must use equality operator");
                    }

                    // "include" removes the deleted condition so deleted and non-deleted objects
                    // both match; Boolean.Parse accepts "true" or "false" in any case and throws
                    // FormatException for anything else.
                    if (parsedValue == "include")
                    {
                        searchDeletedItems = null; // Don't search for this (include also non-deleted)
                    }
                    else
                    {
                        searchDeletedItems = Boolean.Parse(parsedValue);
                    }
                }
                else if (!dontAppend)
                {
                    SCs.Add(-1, SC);
                }
            }

            // Example: "/objects?q=report" yields a quick-search condition followed by Deleted =
            // false, while adding "d=include" leaves only the quick search.
            if (searchDeletedItems != null)
            {
                SC.ConditionType = MFConditionType.MFConditionTypeEqual;
                SC.TypedValue.SetValue(GalreNixType.MFDatatypeBoolean, searchDeletedItems.Value);
                SC.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeDeleted);

                SCs.Add(-1, SC);
            }

            return SCs;
        }

        /// <summary>
        /// Finds a value list item by its external ID using an equality condition on the item's
        /// external ID property.
        /// </summary>
        private int ExternalIdToInternal(string externalId, int valueListId)
        {
            SearchCondition SC = new SearchCondition();
            SC.TypedValue.SetValue(GalreNixType.MFDatatypeText, externalId);
            SC.ConditionType = MFConditionType.MFConditionTypeEqual;
            SC.Expression.SetValueListItemExpression(MFValueListItemPropertyDef.MFValueListItemPropertyDefExternalID);

            SearchConditions SCs = new SearchConditions();

            SCs.Add(-1, SC);

            ValueListItemSearchResults results = this.LogicContext.Vault.ValueListItemOperations.SearchForValueListItems(
                valueListId,
                SCs,
                false
            );
            if (results.Count == 0)
            {
                throw new NotFoundException(
                    String.Format("Item with external ID '{0}' not found.", externalId)
                );
            }

            // A missing item throws NotFoundException; when several items share the external ID,
            // only results[1] is used.
            return results[1].ID;
        }

        [RestMethod("/views/searchstate")]
        public Object GetSearchState()
        {
            // Returns the stored search state for the current context; SaveSearchState below
            // writes it.
            SearchInfo info = SearchInfo.UnserializeSearchInfos(LogicContext);
            return info;
        }

        [RestMethod("/views/savesearchstate", CaseSensitiveParameters = true, Method = "PUT")]
        public PrimitiveType<bool> SaveSearchState(SearchInfo searchInfo)
        {
            // Always reports true once serialization returns; failures surface as exceptions.
            SearchInfo.SerializeSearchInfos(LogicContext, searchInfo);
            return true;
        }

        /// <summary>
        /// Parses an operator from a key with the same tree and negation rules as
        /// ParseSearchConditions, but the state starts empty, so negation is applied only when the
        /// parser set it. The string Parse returns is written back through key.
        /// </summary>
        public MFConditionType GetOperator(ref string key)
        {
            IDictionary<string, object> results = new Dictionary<string, object>();

            key = operatorParser.Parse(key, results);

            MFConditionType op = (MFConditionType)results["condition"];

            if (results.ContainsKey("negated"))
            {
                for (int negated = (int)results["negated"]; negated > 0; negated--)
                {
                    op = negatedOperators[op];
                }
            }

            return op;
        }

        [RestMethod("/views", Method = "PUT", CaseSensitiveParameters = true)]
        public View AddView(View searchView)
        {
            CyviRelAPI.View newView = new CyviRelAPI.View();
            CyviRelAPI.View returnedView = null;
            string searchIn = searchView.SearchIn;

            // A top-level view whose name matches case-insensitively under the invariant culture
            // blocks creation, and null is returned instead of an error.
            foreach (CyviRelAPI.View v in this.LogicContext.Vault.ViewOperations.GetViews(CyviRelAPI.MFViewCategory.MFViewCategoryView, true))
            {
                if (String.Compare(searchView.Name, v.Name, true, CultureInfo.InvariantCulture) == 0 && !v.HasParent)
                {
                    return null;
                }
            }

            // The new view stores the query-string conditions plus, when searchIn points at a
            // view, that view's conditions.
            SearchConditions allSearchConditions = ParseSearchConditions(false);
            newView.SearchConditions = getAllSearchConditions(searchIn, allSearchConditions); ;
            newView.Name = searchView.Name;
            // Always created as a search view; Common comes from the request body.
            newView.ViewType = CyviRelAPI.MFViewType.MFViewTypeSearch;
            newView.Common = searchView.Common;

            try
            {
                // Errors from the vault propagate to the caller unchanged.
                returnedView = this.LogicContext.Vault.ViewOperations.AddView(newView);
            }
            catch (Exception)
            {
                throw;
            }
            return new View(returnedView);
        }

        [RestMethod("/views/(:viewID)", Method = "DELETE")]
        public void RemoveView(string viewID)
        {
            try
            {
                // A viewID that is not numeric makes Convert.ToInt32 throw FormatException before
                // the vault is called.
                this.LogicContext.Vault.ViewOperations.RemoveView(Convert.ToInt32(viewID));
            }
            catch (Exception)
            {
                throw;
            }
        }

        [RestMethod("/views/updateview", Method = "PUT")]
        public View UpdateView(View newUpdatedView)
        {
            // Conditions are parsed from the query string before the view list is read.
            SearchConditions allSearchConditions = ParseSearchConditions(false);
            CyviRelAPI.Views userViews = this.LogicContext.Vault.ViewOperations.GetViews(CyviRelAPI.MFViewCategory.MFViewCategoryView, true);
            string searchIn = newUpdatedView.SearchIn;

            foreach (CyviRelAPI.View v in userViews)
            {
                // Only the first top-level view with a case-insensitive name match is updated; its
                // name is left unchanged and its conditions are replaced, not merged.
                if (String.Compare(newUpdatedView.Name, v.Name, true, CultureInfo.InvariantCulture) == 0 && !v.HasParent)
                {
                    v.SearchConditions = getAllSearchConditions(searchIn, allSearchConditions);
                    v.Common = newUpdatedView.Common;
                    return new View(this.LogicContext.Vault.ViewOperations.UpdateView(v));
                }
            }

            // null signals that no top-level view has that name.
            return null;
        }

        [RestMethod("/structure/searchdescriptor")]
        public OpenSearchDescription GetOpenSearchDescription()
        {
            // The descriptor depends on a vault extension method; without it the request fails
            // with NotSupportedException.
            if (!this.LogicContext.Vault.ExtensionMethodOperations.DoesActiveVaultExtensionMethodExist("GetDescriptionAndGeneralSettings"))
            {
                throw new NotSupportedException(I18n.GetString("SFOpenSearch.VAFNotFound"));
            }

            SFSearchConfiguration openSearchConfig = new SFSearchConfiguration();
            // The extension method returns JSON configuration; a null result or missing
            // description or Url is rejected below with the same message.
            openSearchConfig = JsonConvert.DeserializeObject<SFSearchConfiguration>(this.LogicContext.Vault.ExtensionMethodOperations
                    .ExecuteVaultExtensionMethod("GetDescriptionAndGeneralSettings", ""));

            if (openSearchConfig == null || openSearchConfig.openSearchDescription == null || openSearchConfig.openSearchDescription.Url == null)
            {
                throw new NotSupportedException(I18n.GetString("SFOpenSearch.VAFNotFound"));
            }

            // The request query string is forwarded into the descriptor URL built below.
            string currentUrl = Helper.GetCurrentUrl();
            string requestPath = LogicContext.HttpContext.Request.QueryString.ToString();

            int MaxTotalResults = openSearchConfig.openSearchDescription.Url.MaxTotalResults;
            string UserFiledinSearchParam = openSearchConfig.openSearchDescription.Url.UserFiledinSearchParam;

            // The configured Url is replaced by one built from this server's current URL, the
            // configured result cap and user parameter, the forwarded query string and the RSS
            // content type, so the descriptor points back at this endpoint.
            var sfSearchUrl = new SFSearchUrl(currentUrl, MaxTotalResults, UserFiledinSearchParam, requestPath, "application/rss+xml");
            openSearchConfig.openSearchDescription.Url = sfSearchUrl;

            // Logs the descriptor request as an information entry.
            Helper.WriteToApplicationLog(I18n.GetString("SFOpenSearch.DescriptorRequestMessage"), EventLogEntryType.Information, true);
            return openSearchConfig.openSearchDescription;
        }

        [RestMethod("/openSearch")]
        public OpenSearchResult OpenSearch()
        {
            OpenSearchResult openSearchResult = new OpenSearchResult();

            SearchParams searchParams = new SearchParams();
            searchParams.SearchTerm = GetParameter("q", "").ToString();
            searchParams.RecordType = GetParameter("type", "").ToString();
            string loginUser = GetParameter("user", "").ToString();
            // start and num are parsed outside the try block, so non-numeric values throw instead
            // of returning a failed feed.
            searchParams.StartIndex = int.Parse(GetParameter("start", "0").ToString());
            searchParams.ItemPerPage = int.Parse(GetParameter("num", "0").ToString());
            string sortField = GetParameter("sf", "").ToString();
            string sortDirection = GetParameter("sd", "ASC").ToString();

            // Every request is logged with its parameters before any processing.
            Helper.WriteToApplicationLog(string.Format(I18n.GetString("SFOpenSearch.OpenSearchRequestMessage"), searchParams.SearchTerm, searchParams.RecordType,
                loginUser, searchParams.StartIndex, searchParams.ItemPerPage, sortField, sortDirection), EventLogEntryType.Information, true);

            try
            {
                // From here on, any exception is caught below and turned into a failed feed
                // result.
                if (!this.LogicContext.Vault.ExtensionMethodOperations.DoesActiveVaultExtensionMethodExist("GetDescriptionAndGeneralSettings"))
                {
                    throw new NotSupportedException(I18n.GetString("SFOpenSearch.VAFNotFound"));
                }

                SFSearchConfiguration openSearchConfig = new SFSearchConfiguration();
                openSearchConfig = JsonConvert.DeserializeObject<SFSearchConfiguration>(this.LogicContext.Vault.ExtensionMethodOperations
                        .ExecuteVaultExtensionMethod("GetDescriptionAndGeneralSettings", ""));

                // Unlike the descriptor endpoint, userFilters is also required here.
                if (openSearchConfig == null || openSearchConfig.openSearchDescription == null || openSearchConfig.userFilters == null || openSearchConfig.openSearchDescription.Url == null)
                {
                    throw new NotSupportedException(I18n.GetString("SFOpenSearch.VAFNotFound"));
                }

                SearchConditions userSearchConditions = new SearchConditions();

                searchParams.SearchResultTitle = openSearchConfig.userFilters.SearchResultTitle;
                searchParams.SearchResultVersion = openSearchConfig.userFilters.SearchResultVersion;
                searchParams.dateFormat = openSearchConfig.openSearchDescription.DateTimePattern;

                // Both the contact list ID and the profile property ID must be positive; otherwise
                // a failed result is returned.
                if (openSearchConfig.userFilters.ContactOT <= 0 || openSearchConfig.userFilters.ProfilePD <= 0)
                {
                    Helper.WriteToApplicationLog(I18n.GetString("SFOpenSearch.UserConfigurationErrMessage"), EventLogEntryType.Error, true);
                    return FillOpenSearchResult(searchParams, null, null, true);
                }

                // The login user is matched as a value list item whose external ID equals the
                // "user" parameter, in the list identified by ContactOT.
                SearchCondition searchCondition = new SearchCondition();
                searchCondition.TypedValue.SetValue(GalreNixType.MFDatatypeText, loginUser);
                searchCondition.ConditionType = MFConditionType.MFConditionTypeEqual;
                searchCondition.Expression.SetValueListItemExpression(MFValueListItemPropertyDef.MFValueListItemPropertyDefExternalID);
                userSearchConditions.Add(-1, searchCondition);

                ValueListItemSearchResults valueListItemSearchResults = this.LogicContext.Vault.ValueListItemOperations.SearchForValueListItems(
                    openSearchConfig.userFilters.ContactOT,
                    userSearchConditions,
                    false
                );

                if (valueListItemSearchResults.Count == 0) // User not found.
                {
                    Helper.WriteToApplicationLog(string.Format(I18n.GetString("SFOpenSearch.UserNotFoundMessage"), loginUser), EventLogEntryType.Error, true);
                    return FillOpenSearchResult(searchParams, null, null, true);
                }

                // Uses item index 1 of the matches and reads its latest version.
                CyviRelAPI.ObjVer userObjVer = this.LogicContext.Vault.ObjectOperations.GetLatestObjVer(valueListItemSearchResults[1].ObjID, true, false);
                // The user's profiles are read from the ProfilePD property as lookups; a user with
                // none gets a failed result.
                Lookups lookups = this.LogicContext.Vault.ObjectPropertyOperations.GetProperty(userObjVer, openSearchConfig.userFilters.ProfilePD).Value.GetValueAsLookups();

                if (lookups.Count == 0)
                {
                    Helper.WriteToApplicationLog(string.Format(I18n.GetString("SFOpenSearch.ProfileNotFoundMessage"), loginUser), EventLogEntryType.Error, true);
                    return FillOpenSearchResult(searchParams, null, null, true);
                }

                // Logs the user and every profile before searching.
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendLine(string.Format(I18n.GetString("SFOpenSearch.ProfileDetailsString"), loginUser, lookups.Count));
                stringBuilder.AppendLine(I18n.GetString("SFOpenSearch.Profile"));

                foreach (Lookup lk in lookups)
                {
                    string profileValue = lk.GetFormattedDisplayValue(true, true, true).ToString();
                    stringBuilder.AppendLine(profileValue + ".");
                }

                Helper.WriteToApplicationLog(stringBuilder.ToString(), EventLogEntryType.Information, true);

                SearchConditions searchConditions = new SearchConditions();
                SearchCondition searchCondition1 = new SearchCondition();

                // Only objects whose ProfilePD value equals the user's profile lookups are
                // returned.
                searchCondition1.ConditionType = MFConditionType.MFConditionTypeEqual;
                searchCondition1.Expression.SetPropertyValueExpression(openSearchConfig.userFilters.ProfilePD, MFParentChildBehavior.MFParentChildBehaviorNone);
                searchCondition1.TypedValue.SetValue(GalreNixType.MFDatatypeMultiSelectLookup, lookups);
                searchConditions.Add(-1, searchCondition1);

                // Without a search term no full-text condition is added. With 'm' the term matches
                // properties only; otherwise it uses the same default target as the 'q' parameter,
                // always with all-words matching and deleted objects included.
                if (!String.IsNullOrEmpty(searchParams.SearchTerm))
                {
                    object target = null;
                    if (!String.IsNullOrEmpty(openSearchConfig.openSearchDescription.SearchInPattern.ToString()) && openSearchConfig.openSearchDescription.SearchInPattern == 'm')//'m' -> metadata
                    {
                        target = MFFullTextSearchFlags.MFFullTextSearch_PropertyMask;
                    }
                    else
                    {
                        target = MFFullTextSearchFlags.MFFullTextSearch_MetadataMask | MFFullTextSearchFlags.MFFullTextSearch_Containers | MFFullTextSearchFlags.MFFullTextSearch_Relationships;
                    }

                    SearchCondition searchCondition2 = new SearchCondition();
                    searchCondition2.ConditionType = MFConditionType.MFConditionTypeContains;
                    searchCondition2.Expression.SetAnyFieldExpression((MFFullTextSearchFlags)target | MFFullTextSearchFlags.MFFullTextSearch_AllWords | MFFullTextSearchFlags.MFFullTextSearch_IncludeDeleted);
                    searchCondition2.TypedValue.SetValue(GalreNixType.MFDatatypeText, searchParams.SearchTerm);
                    searchConditions.Add(-1, searchCondition2);
                }

                List<CyviRel.Web.Service.Structs.SearchCondition> searchConditionList = new List<CyviRel.Web.Service.Structs.SearchCondition>();

                //adding "" in list because user can search in all file types.
                string value_List = "[\"" + searchParams.RecordType + "\"]";
                // The record type is sent as a one-element JSON array, for example type "Invoice"
                // becomes ["Invoice"] and an empty type [""]. The extension method returns
                // conditions in serialized form, which are converted and appended.
                searchConditionList = JsonConvert.DeserializeObject<List<CyviRel.Web.Service.Structs.SearchCondition>>(this.LogicContext.Vault.ExtensionMethodOperations
                    .ExecuteVaultExtensionMethod("GetOpenSearchResult", value_List));

                if (searchConditionList != null)
                {
                    foreach (var s in searchConditionList)
                    {
                        searchConditions.Add(-1, s.ToMFType());
                    }
                }

                // The configured maximum caps how many objects the search returns; paging below
                // works within that set.
                int MaxTotalResults = openSearchConfig.openSearchDescription.Url.MaxTotalResults;

                ObjectSearchResults results = LogicContext.Vault.ObjectSearchOperations.SearchForObjectsByConditionsEx(
                               searchConditions,
                               MFSearchFlags.MFSearchFlagIncludeObjectsNotInManagedViews,
                               false,
                               MaxTotalResults,
                               60
                               );

                // Sort
                results.SortByScore(false);
                // MoreResults is fixed to false here, whatever the search reported.
                Results<ObjectVersion> searchResults = new Results<ObjectVersion>(ObjectVersion.ParseVersions(results.Cast<CyviRelAPI.ObjectVersion>()), false);

                //sorting logic
                if (!String.IsNullOrEmpty(sortField))
                {
                    // Only the exact lower-case "title" sorts by title; sd is compared after
                    // lower-casing, "desc" sorts descending and anything else ascending.
                    if (sortField == "title")
                    {
                        if (sortDirection.ToLower() == "desc")
                        {
                            searchResults.Items = searchResults.Items.OrderByDescending(x => x.Title).ToArray();
                        }
                        else
                        {
                            searchResults.Items = searchResults.Items.OrderBy(x => x.Title).ToArray();
                        }
                    }
                    else
                    {
                        // Any other sort field is looked up by name among the record type's
                        // fields; when none matches, -1 is still passed to SortByProperty.
                        var sortFieldId = -1;
                        var propertyName = openSearchConfig.openSearchDescription.RecordTypes
                            .Where(x => x.Name == searchParams.RecordType).FirstOrDefault()?.Fields
                            .Where(fs => fs.Name == sortField)
                            .FirstOrDefault();
                        if (propertyName != null)
                            sortFieldId = propertyName.ID;
                        searchResults.SortByProperty(sortFieldId, LogicContext);
                    }
                }

                if (searchParams.ItemPerPage == 0)
                {
                    // No page size given: return all results on a single page.
                    searchParams.ItemPerPage = Math.Max(1, searchResults.Items.Count());
                }
                // Example: 25 results with 10 per page give (24 / 10) + 1 = 3 pages; 0 results
                // give (-1 / 10) + 1 = 1, since integer division truncates toward zero.
                int lastPage = (searchResults.Items.Count() - 1) / searchParams.ItemPerPage + 1;
                int feedPos = 0;

                // start within the page count is read as a 1-based page number: start 2 with 10
                // per page gives feedPos 10.
                if (searchParams.StartIndex > 0 && lastPage > 0 && lastPage >= searchParams.StartIndex)
                {
                    feedPos = searchParams.ItemPerPage * (searchParams.StartIndex - 1);
                }
                else if (searchParams.StartIndex > 0 && lastPage > 0 && lastPage < searchParams.StartIndex && searchParams.StartIndex < searchResults.Items.Count())
                {
                    feedPos = searchParams.StartIndex - 1;
                }
                else
                {
                    // Otherwise, including start 0 or a start past the result count, the last page
                    // is returned: 25 results and 10 per page give feedPos 20.
                    feedPos = searchParams.ItemPerPage * (lastPage - 1);
                }

                // Example: min(10, 25 - 20) = 5 items; with 0 results feedPos is 0 and nothing is
                // returned.
                int numToReturn = Math.Min(searchParams.ItemPerPage, searchResults.Items.Count() - feedPos);

                // Total is the number of results after the MaxTotalResults cap, not across the
                // whole vault.
                searchParams.TotalCount = searchResults.Items.Count();

                // Slices the requested page out of the sorted results.
                List<ObjectVersion> objectVersions = (searchResults.Items.ToList().GetRange(feedPos, numToReturn)).ToList();
                openSearchResult = FillOpenSearchResult(searchParams, openSearchConfig.openSearchDescription.RecordTypes, objectVersions, false);
                // Logs the 1-based starting position.
                Helper.WriteToApplicationLog(string.Format("{0} - {1} - {2} records, starts from {3}", searchParams.SearchResultTitle, searchParams.SearchTerm, numToReturn, feedPos + 1), EventLogEntryType.Information, true);
                return openSearchResult;
            }
            catch (Exception ex)
            {
                // Any failure inside the try is logged with its message and reported as a failed
                // feed rather than rethrown.
                var errorMsg = I18n.GetString("SFOpenSearch.ConfigurationErrMessage");
                Helper.WriteToApplicationLog(" " + errorMsg + " " + ex.Message, EventLogEntryType.Error, true);
                return FillOpenSearchResult(searchParams, null, null, true);
            }
        }

        /// <summary>
        /// Adds a saved view's conditions to the current ones based on the path's last 'V' or 'L'
        /// marker.
        /// </summary>
        private SearchConditions getAllSearchConditions(string viewPath, SearchConditions currentSearchConditions)
        {
            char[] splitChar = { '/', 'V', 'L' };

            // Splits on '/', 'V' and 'L'; the last piece is taken as the view ID. Example: "/V12"
            // splits into "", "", "12", giving "12".
            string[] lastViewID = viewPath.Split(splitChar);
            int arrayLastIndex = lastViewID.Length - 1;
            string viewid = lastViewID[arrayLastIndex];

            int lastIndexV = viewPath.LastIndexOf('V');
            int lastIndexL = viewPath.LastIndexOf('L');

            SearchConditions SCs = new SearchConditions();

            // When the last 'V' comes after any 'L', that view's conditions are appended. An empty
            // view ID, such as a path ending in '/', or a view with no conditions throws.
            if (viewPath.Contains('V') && lastIndexL < lastIndexV)
            {
                if (viewid != "")
                {
                    SCs = this.LogicContext.Vault.ViewOperations.GetView(Convert.ToInt32(viewid)).SearchConditions;
                }

                if (SCs.Count != 0)
                {
                    foreach (SearchCondition sc in SCs)
                    {
                        currentSearchConditions.Add(-1, sc);
                    }
                }
                else
                {
                    throw new Exception("Search within this folder condition is not supported for this folder");
                }
            }
            // A path whose last marker is 'L' is rejected; a path with no 'V' returns the current
            // conditions unchanged.
            if (viewPath.Contains('V') && lastIndexL > lastIndexV)
            {
                throw new Exception("Search within this folder condition is not supported for this folder");
            }
            return currentSearchConditions;
        }

        /// <summary>
        /// Fetches versions and properties for all given ObjVers in one vault call and wraps each
        /// in the service struct.
        /// </summary>
        private List<ObjectVersionAndProperties> GetObjectVersionAndPropertiesOfMultipleObjects(ObjVers objVerValues)
        {
            List<ObjectVersionAndProperties> objectVersionAndPropertiesList = new List<ObjectVersionAndProperties>();
            foreach (CyviRelAPI.ObjectVersionAndProperties objectVersionAndProperties in
                this.LogicContext.Vault.ObjectOperations.GetObjectVersionAndPropertiesOfMultipleObjects(objVerValues, false, true, false, false))
            {
                ObjectVersionAndProperties obj = new ObjectVersionAndProperties(objectVersionAndProperties);
                objectVersionAndPropertiesList.Add(obj);
            }
            return objectVersionAndPropertiesList;
        }

        /// <summary>
        /// Builds the CSV download: fetches properties in batches, writes a delimiter hint, a
        /// header row, one row per object and a closing message, counting UTF-8 bytes as it goes.
        /// </summary>
        private void constructExportData(IEnumerable<ObjVer> objVers, IEnumerable<string> propertyNames,
                                         List<int> propertyIds, string timezoneOffset, bool haveMoreResults, List<int> columnID)
        {
            List<ObjectVersionAndProperties> objectVersionAndPropertiesList = new List<ObjectVersionAndProperties>();
            long contentLength = 0;

            LocalizedResources localizedResources = I18n.GetTranslations();

            string fileName = localizedResources.GetString("ExportToFile.Name");
            CyviRelAPI.ObjVers objVerValues = new CyviRelAPI.ObjVers();
            int i = 0;
            foreach (ObjVer objVer in objVers)
            {
                CyviRelAPI.ObjVer objVerValue = objVer.toMFType();
                objVerValues.Add(i, objVerValue);
                i++;
                // A batch is fetched once the 101st version is added, so batches hold 101 entries:
                // 250 versions are fetched as 101, 101 and 48. The Add index restarts at 0 in each
                // new batch.
                if (objVerValues.Count > 100)
                {
                    objectVersionAndPropertiesList.AddRange(GetObjectVersionAndPropertiesOfMultipleObjects(objVerValues));
                    objVerValues = new CyviRelAPI.ObjVers();
                    i = 0;
                }
            }
            if (objVerValues.Count > 0)
            {
                objectVersionAndPropertiesList.AddRange(GetObjectVersionAndPropertiesOfMultipleObjects(objVerValues));
            }

            // Earlier output and headers are discarded so the response carries only the CSV.
            HttpContext.Response.Clear();
            HttpContext.Response.ClearHeaders();
            Object contentTypeObject = CyviRel.Web.Service.Utils.MimeMapping.GetMimeMappingOr(".csv", null);
            HttpContext.Response.ContentType = contentTypeObject.ToString();
            HttpContext.Response.ContentEncoding = Encoding.UTF8;
            CultureInfo culture = CultureInfo.InvariantCulture;
            // The file name date is UTC shifted by the client's offset in minutes: an offset of
            // 120 adds two hours, and an empty or non-numeric offset leaves UTC.
            DateTime currentDate = DateTime.UtcNow;
            int timeZoneOffset;

            if (!String.IsNullOrEmpty(timezoneOffset) && Int32.TryParse(timezoneOffset, out timeZoneOffset))
            {
                currentDate = currentDate.AddMinutes(timeZoneOffset);
            }

            // The invariant-culture pattern uses a 12-hour clock with AM/PM and inserts '/' and
            // ':', which is why the name then passes through EscapeDocumentFileName.
            fileName = string.Format("{0} ({1}).csv", fileName, currentDate.ToString("yyyy/MM/dd hh:mm tt", culture));

            fileName = Helper.EscapeDocumentFileName(fileName, LogicContext);

            string contentDispositionHeaderDate = Helper.GetDispositionHeaderData(ContentDispositionType.Attachment, fileName, LogicContext);
            
            // Marks the response as an attachment so it downloads under the built file name.
            HttpContext.Response.AppendHeader("Content-Disposition", contentDispositionHeaderDate);

            StringBuilder exportDataBuilder = new StringBuilder();

            try
            {
                // Write Separator to indicate the field's delimeter
                var sepDIF = "sep=," + Environment.NewLine;
                // The first line is a delimiter hint; its bytes count toward Content-Length like
                // every later write.
                HttpContext.Response.Write(sepDIF);
                contentLength += Encoding.UTF8.GetBytes(sepDIF).Count();

                // Construct header line
                var headerLine = constructExportRow(propertyNames, exportDataBuilder) + Environment.NewLine;
                // Header cells come from the property names and get the same quoting and link
                // prefixing as data cells.
                HttpContext.Response.Write(headerLine);
                // Add the header length
                contentLength += Encoding.UTF8.GetBytes(headerLine).Count();

                // Construct rows
                contentLength += exportObjectsData(objectVersionAndPropertiesList, propertyIds, exportDataBuilder, propertyNames, columnID);

                // Information message construction
                string extraMessage = string.Format(localizedResources.GetString("ExportToFile.SuccessMessage"), objectVersionAndPropertiesList.Count);

                // Appends a note when the search reported more results than were exported.
                if (haveMoreResults)
                {
                    extraMessage += " " + localizedResources.GetString("ExportToFile.ResultsExceedsMessage");
                }

                // The message follows the data rows after a blank-line separator; Content-Length
                // is added only after every byte has been counted.
                addIndicationMessage(extraMessage);

                // Get length of message length
                contentLength += Encoding.UTF8.GetBytes(Environment.NewLine + extraMessage + Environment.NewLine).Count();
                // Set content length
                HttpContext.Response.AppendHeader("Content-Length", contentLength.ToString());
            }
            finally
            {
                // In finally so the response is flushed and closed even when row construction
                // throws; in that case no Content-Length header is added.
                HttpContext.Response.Flush();
                HttpContext.Response.Close();
            }
        }

        /// <summary>
        /// Writes a free-text line after the rows; any double quotes in it are doubled when it
        /// contains a quote or comma.
        /// </summary>
        private void addIndicationMessage(string indicationMessage)
        {
            if (indicationMessage.IndexOfAny(new char[] { '\"', ',' }) != -1)
            {
                indicationMessage = indicationMessage.Replace("\"", "\"\"");
            }
            HttpContext.Response.Write(Environment.NewLine);
            HttpContext.Response.Write(indicationMessage);
            HttpContext.Response.Write(Environment.NewLine);
        }

        /// <summary>
        /// Joins values into one CSV line using the caller's builder, which is cleared before
        /// returning so the next call starts empty.
        /// </summary>
        private string constructExportRow(IEnumerable<string> values, StringBuilder exportDataBuilder)
        {
            foreach (string value in values)
            {
                string valueToWrite = value;
                if (Regex.Match(value, regexforLink, RegexOptions.IgnoreCase).Success)
                {
                    valueToWrite = value.Insert(0, "'");
                }

                // Quoting is decided on the original value: a, "b" is written as "a, ""b""" with
                // inner quotes doubled.
                if (value.IndexOfAny(new char[] { '\"', ',' }) != -1)
                {

                    exportDataBuilder.AppendFormat("\"{0}\"", valueToWrite.Replace("\"", "\"\""));
                }
                else
                {
                    exportDataBuilder.Append(valueToWrite);
                }
                exportDataBuilder.Append(',');
            }
            // Trailing commas are trimmed from the joined line.
            string valueToWritefinal = exportDataBuilder.ToString().TrimEnd(',');
            exportDataBuilder.Clear();
            return valueToWritefinal;
        }

        /// <summary>
        /// Writes one CSV line per object and returns the UTF-8 byte count of all lines. Property
        /// IDs of 0 or above are looked up among the object's properties, and negative IDs select
        /// built-in fields.
        /// </summary>
        private long exportObjectsData(IEnumerable<ObjectVersionAndProperties> objectVersionsAndPropertiesList, List<int> propertyIds,
                                       StringBuilder exportDataBuilder, IEnumerable<string> propertyNames, IEnumerable<int> columnID)
        {
            string value = String.Empty;
            // This will take into count the content length of each Row
            long contentLength = 0;

            foreach (ObjectVersionAndProperties objectVersionAndProperties in objectVersionsAndPropertiesList)
            {
                List<string> row = new List<string>();
                // The class's name property decides when a column shows the object title; objects
                // with a negative class use 0.
                int nameOrTitlePropertyDef = objectVersionAndProperties.ObjectVersion.Class >= 0 ?
                   this.LogicContext.Vault.ClassOperations.GetObjectClass(objectVersionAndProperties.ObjectVersion.Class).NamePropertyDef : 0;

                int i = 0;
                foreach (int propertyId in propertyIds)
                {
                    bool gotValue = false;
                    if (propertyId >= 0)
                    {
                        foreach (PropertyValue propVal in objectVersionAndProperties.Properties)
                        {
                            if (propVal.PropertyDef == propertyId)
                            {
                                // The name property shows the object title when its column ID at
                                // the same position is -1.
                                if (propVal.PropertyDef == nameOrTitlePropertyDef && columnID.ElementAt(i) == -1)
                                {
                                    value = objectVersionAndProperties.ObjectVersion.Title;
                                }
                                else
                                {
                                    // Timestamps are parsed from their display text with
                                    // Convert.ToDateTime and shown in server local time; other
                                    // types use the display value as is.
                                    value = propVal.TypedValue.DataType == GalreNixType.MFDatatypeTimestamp ? Convert.ToString(Convert.ToDateTime(propVal.TypedValue.DisplayValue).ToLocalTime()) : propVal.TypedValue.DisplayValue;
                                }
                                gotValue = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A -9999 column produces no cell at all.
                        if (propertyId == -9999) //ignoring "Select All" column during export.
                        {
                            continue;
                        }

                        // Negative IDs pick built-in fields: -1 title, -2 and -19 object type
                        // name, -3 file size, -5 checked-out user, -6 checkout time, -7 display
                        // ID, -8 version, -13 created, -14 last modified. Any other negative ID
                        // leaves the cell as a single space.
                        switch (propertyId)
                        {
                            case -1:
                                value = objectVersionAndProperties.ObjectVersion.Title;
                                gotValue = true;
                                break;
                            case -2:
                            case -19:
                                try
                                {
                                    // The object type name is resolved within the vault session;
                                    // any failure yields an empty cell.
                                    value = LogicContext.Vault.WithSessionInfo(
                                        (s) => new ObjType(
                                        this.LogicContext.Vault.ObjectTypeOperations.GetObjectType(objectVersionAndProperties.ObjectVersion.ObjVer.Type), s
                                        )
                                    ).Name;
                                }
                                catch (Exception)
                                {
                                    value = "";
                                }

                                gotValue = true;
                                break;
                            case -3:
                                // Size is only given for single-file objects, from the first file.
                                value = objectVersionAndProperties.ObjectVersion.SingleFile ? Convert.ToString(objectVersionAndProperties.ObjectVersion.Files[0].Size) : "";
                                gotValue = true;
                                break;
                            case -5:
                                value = Convert.ToString(objectVersionAndProperties.ObjectVersion.CheckedOutToUserName);
                                gotValue = true;
                                break;
                            case -6:
                                // Checkout time only when the object is checked out, converted to
                                // local time.
                                value = objectVersionAndProperties.ObjectVersion.ObjectCheckedOut ? Convert.ToString(objectVersionAndProperties.ObjectVersion.CheckedOutAtUtc.ToLocalTime()) : "";
                                gotValue = true;
                                break;
                            case -7:
                                value = Convert.ToString(objectVersionAndProperties.ObjectVersion.DisplayID);
                                gotValue = true;
                                break;
                            case -8:
                                value = Convert.ToString(objectVersionAndProperties.ObjectVersion.ObjVer.Version);
                                gotValue = true;
                                break;
                            case -13:
                                value = Convert.ToString(objectVersionAndProperties.ObjectVersion.CreatedUtc.ToLocalTime());
                                gotValue = true;
                                break;
                            case -14:
                                value = Convert.ToString(objectVersionAndProperties.ObjectVersion.LastModifiedUtc.ToLocalTime());
                                gotValue = true;
                                break;
                        }
                    }

                    // A missing or null value becomes a single space so columns stay aligned.
                    if (gotValue && value != null)
                    {
                        row.Add(value);
                    }
                    else
                    {
                        row.Add(" ");
                    }

                    i++;
                }

                // Construct and write row a single row
                var rowLine = constructExportRow(row.ToArray(), exportDataBuilder) + Environment.NewLine;
                // Each row is written immediately rather than buffered, and its byte length is
                // added to the total.
                HttpContext.Response.Write(rowLine);
                // Update the length of each row
                contentLength += Encoding.UTF8.GetBytes(rowLine).Count();

            }
            // Return the entire length for all rows
            return contentLength;
        }

        /// <summary>
        /// Builds the feed document. On failure, or when no versions are given, it holds one empty
        /// item; otherwise one item per object with fixed fields, plus record-type fields when
        /// record types and a record type name are present.
        /// </summary>
        private OpenSearchResult FillOpenSearchResult(SearchParams searchParams, List<RecordType> recordTypes, List<ObjectVersion> objectVersions, bool searchFailed)
        {
            OpenSearchResult openSearchResult = new OpenSearchResult();
            openSearchResult.Version = searchParams.SearchResultVersion;

            SearchResult searchResult = new SearchResult();
            string currentUrl = Helper.GetCurrentUrl();
            searchResult.SearchTitle = searchParams.SearchResultTitle + " - " + searchParams.SearchTerm;
            searchResult.TargetUrl = currentUrl;
            // Failure and success use different localized descriptions; only success includes the
            // search term.
            searchResult.SearchDescription = searchFailed == true ? string.Format(I18n.GetString("SFOpenSearch.SearchErrorDescription"), currentUrl)
                : string.Format(I18n.GetString("SFOpenSearch.SearchResultDescription"), searchParams.SearchTerm, currentUrl);
            searchResult.SearchTotalResult = searchParams.TotalCount;
            searchResult.StartIndexOfSearch = searchParams.StartIndex;
            searchResult.SearchItemCount = searchParams.ItemPerPage;
            List<SerilaizableExpandoObject> objectInfoArray = new List<SerilaizableExpandoObject>();

            // A null list, as passed by every failure path, produces a single empty item.
            if (objectVersions != null)
            {
                ObjVers objVerValues = new ObjVers();
                // Iterate the object versions 
                foreach (ObjectVersion objVersion in objectVersions)
                {
                    // Index -1 appends, keeping the page order for the property fetch.
                    objVerValues.Add(-1, objVersion.ObjVer.toMFType());
                }

                // Get object properties and construct meta data
                foreach (ObjectVersionAndProperties objectVersionAndProperties in GetObjectVersionAndPropertiesOfMultipleObjects(objVerValues))
                {
                    // Setup a data carrier
                    SerilaizableExpandoObject objectInfo = new SerilaizableExpandoObject();
                    ObjectVersion objVersion = objectVersionAndProperties.ObjectVersion;
                    objectInfo.Add("title", objVersion.Title);
                    objectInfo.Add("sfdc:recordType", searchParams.RecordType ?? "");
                    objectInfo.Add("guid", objVersion.ObjectGUID);
                    // displayId is filled from ObjVer.ID.
                    objectInfo.Add("sfdc:displayId", objVersion.ObjVer.ID);
                    objectInfo.Add("sfdc:type", objVersion.ObjVer.Type);
                    objectInfo.Add("sfdc:version", objVersion.ObjVer.Version);
                    if (objVersion.Files != null)
                    {
                        // Iterate the files which belong to the object version
                        foreach (ObjectFile file in objVersion.Files)
                        {
                            // Only the first file's size and extension are reported.
                            objectInfo.Add("sfdc:size", file.Size);
                            objectInfo.Add("sfdc:format", file.Extension);
                            // Initially only a single file is supported
                            break;
                        }
                    }

                    // Format dates and add it to the search result feed
                    string formattedRecordDate = string.Format(searchParams.dateFormat, objVersion.LastModifiedUtc);
                    // dateFormat is used as a composite format string with string.Format, so it
                    // needs a placeholder such as {0:...} to include the date.
                    objectInfo.Add("pubDate", formattedRecordDate);

                    // Iterate fields if a custom record type has been defined
                    if (recordTypes != null && !string.IsNullOrEmpty(searchParams.RecordType))
                    {
                        List<PropertyValue> propertyValues = objectVersionAndProperties.Properties.ToList();
                        // Adds the class display value as documentType when the object has a class
                        // property.
                        propertyValues.Where(x => x.PropertyDef == (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass).FirstOrDefault().IfNotNull(proval => {objectInfo.Add("sfdc:documentType", proval.TypedValue.DisplayValue); });

                        // The record type is matched by exact name; fields are added only when it
                        // has a Fields list.
                        RecordType singleRecordType = recordTypes.Where(x => x.Name == searchParams.RecordType).FirstOrDefault();

                        if (singleRecordType != null && singleRecordType.Fields != null)
                        {
                            foreach (var filed in singleRecordType.Fields)
                            {
                                // Fields whose property the object lacks are left out of the item.
                                var propertyWithValue = propertyValues.Where(x => x.PropertyDef == filed.ID).FirstOrDefault();
                                if (propertyWithValue != null)
                                {
                                    string valueToAssign = string.Empty;
                                    if (propertyWithValue.TypedValue != null)
                                    { 
                                        valueToAssign = propertyWithValue.TypedValue.DisplayValue;
                                        if(propertyWithValue.Value != null)
                                        {
                                            // Date and timestamp should be formatted and translated.
                                            if (propertyWithValue.TypedValue.DataType == GalreNixType.MFDatatypeDate || propertyWithValue.TypedValue.DataType == GalreNixType.MFDatatypeTimestamp)
                                            {
                                                // Date and timestamp values are formatted with the
                                                // same dateFormat as pubDate; other types keep their
                                                // display value.
                                                valueToAssign = string.Format(searchParams.dateFormat, propertyWithValue.Value.Value);
                                            }
                                        }
                                    }

                                    // Field keys are "sfdc:" followed by the configured field
                                    // name.
                                    var key = "sfdc:" + filed.Name;
                                    objectInfo.Add(key, valueToAssign);
                                }
                            }
                        }
                    }
					objectInfoArray.Add(objectInfo); 
                }
            }
            else
            {
                // Keeps the result list non-empty even when there are no objects.
                SerilaizableExpandoObject emptyObject = new SerilaizableExpandoObject();
                objectInfoArray.Add(emptyObject);
            }

            searchResult.SearchObjectesult = objectInfoArray;
            openSearchResult.SearchResults = searchResult;
            return openSearchResult;
        }
    }
}
