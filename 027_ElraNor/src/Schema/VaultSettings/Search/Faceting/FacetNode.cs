/*
 * Describes one facet source of the vault's search settings as a data-contract object whose
 * properties map into the facetSources array of the FacetJson target and carry hints for the
 * configuration editor. The nested enums supply the allowed values. FacetRangeTypeMapper rewrites
 * rangeType strings as they pass through the mapping. The nested IConditionalRequirement classes
 * decide when a lookup or range field must be filled: each gives a JsPath the editor evaluates and
 * an IsRequired test on a FacetNode built from the same type, alias, id and range conditions.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.Validation;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.Search.Faceting
{
    /// <summary>
    /// Members with EmitDefaultValue = false are left out of serialized output when they hold their
    /// type's default. So a Type of Undefined, an Ordinal of 0, a ShowMore of false or any enum at
    /// its zero member is not written.
    /// </summary>
    [DataContract]
    [JsonConfEditor(Commentable = true)]
    public class FacetNode
    {
        /// <summary>
        /// Editor path predicate that matches when the parent has an alias or id child whose value
        /// is truthy or is one of the listed falsy values (empty string, false, 0, zero length), so
        /// it tests that the key is present. It is concatenated into HideWhen and into the
        /// requirement JsPaths, which drop lookup requirements once an alias or id identifies the
        /// source.
        /// </summary>
        public const string JsPathPredParentHasAliasOrId =
            " ( ._children{.key == 'alias' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 )}  || ._children{.key == 'id' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 )} ) ";

        /// <summary>
        /// Most conditions below read this value: the PV, VL, PD and VLOT tests in ShowWhen,
        /// HideWhen and the requirement classes. FacetJson also compares it with the enum name
        /// "PV".
        /// </summary>
        [DataMember(Name = "type", EmitDefaultValue = false, Order = 1)]
        [JsonMapping("FacetJson", "$.facetSources[*].type")]
        [JsonValueMapper(typeof(EnumNameToNameMapper), "FacetJson")]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", IsRequired = true, ResourceIdPrefix = "Search_Facets_SourceType")]
        public FacetSourceType Type { get; set; }

        [DataMember(Name = "ordinal", EmitDefaultValue = false, Order = 100)]
        [JsonMapping("FacetJson", "$.facetSources[*].ordinal")]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_Ordinal")]
        public int Ordinal { get; set; }

        /// <summary>
        /// Nullable so that an absent id differs from id 0; the requirement classes treat any
        /// value, even 0, as identifying the source. The editor shows it only when an id key
        /// already exists in the parent.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false, Order = 3)]
        [JsonMapping("FacetJson", "$.facetSources[*].id")]
        [JsonConfEditor(
            Label = "$$$__Label", ShowWhen = ".parent{ ._children {.key == 'id' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) } }", ResourceIdPrefix = "Search_Facets_Id"
        )]
        public int? Id { get; set; }

        /// <summary>
        /// Like Id, this is shown only when an alias key already exists. In the C# requirement
        /// checks a null or empty Alias counts as missing.
        /// </summary>
        [DataMember(Name = "alias", EmitDefaultValue = false, Order = 3)]
        [JsonMapping("FacetJson", "$.facetSources[*].alias")]
        [JsonConfEditor(
            Label = "$$$__Label", ShowWhen = ".parent{ ._children {.key == 'alias' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) } }", ResourceIdPrefix = "Search_Facets_Alias"
        )]
        public string Alias { get; set; }

        /// <summary>
        /// Scalar property for PV facets, limited to the listed data types. The editor hides it
        /// unless the type is PV and neither alias nor id is present; RequirePropertyDefPv decides
        /// when it must be set.
        /// </summary>
        [DataMember(Name = "propertyDefPV", EmitDefaultValue = false, Order = 2)]
        [JsonMapping("FacetJson", "$.facetSources[*].propertyDefPV")]
        [MFPropertyDef(Datatypes = new[]{
                            GalreNixType.MFDatatypeBoolean,
                            GalreNixType.MFDatatypeDate,
                            GalreNixType.MFDatatypeTime,
                            GalreNixType.MFDatatypeTimestamp,
                            GalreNixType.MFDatatypeFloating,
                            GalreNixType.MFDatatypeInteger,
                            GalreNixType.MFDatatypeInteger64,
                            GalreNixType.MFDatatypeText,
                            GalreNixType.MFDatatypeMultiLineText,
                            GalreNixType.MFDatatypeFILETIME
                        }, AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Search_Facets_PropertyDefPV", HideWhen = ".parent{ !._children{.key == 'type' && .value == 'PV' }  || " + JsPathPredParentHasAliasOrId + " }")]
        [RequireWhen(false, typeof(RequirePropertyDefPv))]
        public MFIdentifier PropertyDefPv { get; set; }

        /// <summary>
        /// Restricted to lookup and multi-select lookup types; RequirePropertyDefPd makes it
        /// required for PD facets without alias or id.
        /// </summary>
        [DataMember(Name = "propertyDefPD", EmitDefaultValue = false, Order = 3)]
        [JsonMapping("FacetJson", "$.facetSources[*].propertyDefPD")]
        [MFPropertyDef(Datatypes = new[]{
                            GalreNixType.MFDatatypeLookup,
                            GalreNixType.MFDatatypeMultiSelectLookup,
                        }, AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Search_Facets_PropertyDefPD")]
        [RequireWhen(true, typeof(RequirePropertyDefPd))]
        public MFIdentifier PropertyDefPd { get; set; }

        /// <summary>
        /// Needed for VLOT facets that have no alias or id, per RequireObjectType.
        /// </summary>
        [DataMember(Name = "objectType", EmitDefaultValue = false, Order = 3)]
        [JsonMapping("FacetJson", "$.facetSources[*].objectType")]
        [MFObjType(AllowEmpty = true)]
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Search_Facets_ObjectType")]
        [RequireWhen(true, typeof(RequireObjectType))]
        public MFIdentifier ObjectTypeLookup { get; set; }

        /// <summary>
        /// Needed for VL facets that have no alias or id, per RequireValueList.
        /// </summary>
        [DataMember(Name = "valueList", EmitDefaultValue = false, Order = 4)]
        [MFValueList(AllowEmpty = true)]
        [JsonMapping("FacetJson", "$.facetSources[*].valueList")]
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Search_Facets_ValueList")]
        [RequireWhen(true, typeof(RequireValueList))]
        public MFIdentifier ValueList { get; set; }

        /// <summary>
        /// Shown only for PV facets, and a value of year lifts the PropertyDefPv requirement. The
        /// string "range", which no member of FacetTransformation names, is handled in FacetJson
        /// and turned into the rangeFacet flag.
        /// </summary>
        [DataMember(Name = "transformation", EmitDefaultValue = false, Order = 10)]
        [JsonMapping("FacetJson", "$.facetSources[*].transformation")]
        [JsonValueMapper(typeof(EnumNameToNameMapper), "FacetJson")]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_Transformation", DefaultValue = FacetTransformation.none, ShowWhen = ".parent{ ._children{.key == 'type' && .value == 'PV' } }")]
        public FacetTransformation Transformation { get; set; }

        /// <summary>
        /// Has no JsonMapping attribute; the rangeFacet key is written by
        /// FacetJson.PopulateSourceValues. Shown only when that key is present, and
        /// RequireRangeType reads it.
        /// </summary>
        [DataMember(Name = nameof(rangeFacet), EmitDefaultValue = false, Order = 10)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ShowWhen = ".parent._children{.key == 'rangeFacet' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }", ResourceIdPrefix = "Search_Facets_RangeFacet")]
        public bool? rangeFacet { get; set; }

        /// <summary>
        /// Converted by FacetRangeTypeMapper, which removes a "none" value from the mapped output.
        /// Required for PV facets flagged as range facets.
        /// </summary>
        [DataMember(Name = "rangeType", EmitDefaultValue = false, Order = 11)]
        [JsonMapping("FacetJson", "$.facetSources[*].rangeType")]
        [JsonValueMapper(typeof(FacetRangeTypeMapper), "FacetJson")]
        [JsonConfEditor(Label = "$$$__Label", ResourceIdPrefix = "Search_Facets_RangeType", DefaultValue = FacetRangeType.none, HelpText = "$$$__HelpText")]
        [RequireWhen(true, typeof(RequireRangeType))]
        public FacetRangeType RangeType { get; set; }

        /// <summary>
        /// Free-form string required whenever a PV facet has a numeric range type; its format is
        /// not checked here.
        /// </summary>
        [DataMember(Name = "rangeValues", EmitDefaultValue = false, Order = 12)]
        [JsonMapping("FacetJson", "$.facetSources[*].rangeValues")]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_RangeValues")]
        [RequireWhen(true, typeof(RequireRangeValues))]
        public string RangeValues { get; set; }

        /// <summary>
        /// The editor default is true while the CLR default is false, and a false value is omitted
        /// on serialization.
        /// </summary>
        [DataMember(Name = "showMore", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("FacetJson", "$.facetSources[*].showMore")]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = true, ResourceIdPrefix = "Search_Facets_ShowMore")]
        public bool ShowMore { get; set; }

        /// <summary>
        /// Editor default count is also the enum's zero value, so it is not serialized. The field
        /// is shown only when a sortField key already exists.
        /// </summary>
        [DataMember(Name = "sortField", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("FacetJson", "$.facetSources[*].sortField")]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = FacetSortField.count, ResourceIdPrefix = "Search_Facets_SortField", ShowWhen = ".parent._children {.key == 'sortField' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [JsonValueMapper(typeof(EnumNameToNameMapper), "FacetJson")]
        public FacetSortField SortField { get; set; }

        /// <summary>
        /// Editor default is desc, but a new instance holds asc, the enum's zero value, until it is
        /// set.
        /// </summary>
        [DataMember(Name = "sortMode", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("FacetJson", "$.facetSources[*].sortMode")]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = FacetSortMode.desc, ResourceIdPrefix = "Search_Facets_SortMode", ShowWhen = ".parent._children {.key == 'sortMode' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) }")]
        [JsonValueMapper(typeof(EnumNameToNameMapper), "FacetJson")]
        public FacetSortMode SortMode { get; set; }

        /// <summary>
        /// Mapped to the nested exclude.pseudoIDs path and offered only for VL and PD facets.
        /// </summary>
        [DataMember(Name = "excludePseudoIDs", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("FacetJson", "$.facetSources[*].exclude.pseudoIDs")]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", DefaultValue = false, ShowWhen = ".parent{ ._children{.key == 'type' && .value == 'VL' } || ._children{.key == 'type' && .value == 'PD' } }", ResourceIdPrefix = "Search_Facets_ExcludePseudoIDs")]
        public bool ExcludePseudoIDs { get; set; }

        /// <summary>
        /// Mapped to exclude.ids beside ExcludePseudoIDs. The editor condition combines the
        /// presence of an excludeValueIDs key with the VL and PD type tests.
        /// </summary>
        [JsonMapping("FacetJson", "$.facetSources[*].exclude.ids")]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ShowWhen = ".parent{ ._children {.key == 'excludeValueIDs' && ( .value || .value === '' || .value === false || .value === 0 || .value.length === 0 ) } && ._children{.key == 'type' && .value == 'VL' }  || ._children{.key == 'type' && .value == 'PD' } }", ResourceIdPrefix = "Search_Facets_ExcludeValueIDs")]
        [DataMember(Name = "excludeValueIDs", EmitDefaultValue = false, Order = 99)]
        public List<int> ExcludeValueIDs { get; set; }

        /// <summary>
        /// Each new FacetNode gets a fresh GUID string, hidden in the editor and cleared on copy.
        /// ArrayElementGuidMapper handles the value on the FacetJson side, where the path key is
        /// spelled ArrayElementGuid.
        /// </summary>
        [DataMember(Name = "arrayElementGuid", EmitDefaultValue = false, Order = 99)]
        [JsonMapping("FacetJson", "$.facetSources[*].ArrayElementGuid")]
        [JsonValueMapper(typeof(ArrayElementGuidMapper), "FacetJson")]
        [JsonConfEditor(Hidden = true, IsRequired = true, ClearOnCopy = true, TypeEditor = "guid")]
        public string ArrayElementGuid { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// Values are Undefined 0, OT 1, FILETYPE 2, then VL 4, PD 5, PV 6 and VLOT 7 because of
        /// the explicit VL = 4; no member has the value 3. Undefined is hidden in the editor and is
        /// what a new FacetNode starts with.
        /// </summary>
        public enum FacetSourceType
        {
            [JsonConfEditor(Hidden = true)]
            Undefined,

            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_SourceType_ObjectType")]
            OT,

            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_SourceType_FileExtension")]
            FILETYPE,

            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_SourceType_ValueList")]
            VL = 4,

            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_SourceType_PropertyDefinition")]
            PD,

            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_SourceType_PropertyValue")]
            PV,

            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_SourceType_ValueListOT")]
            VLOT
        }

        /// <summary>
        /// FacetRangeTypeMapper swaps the last name with predefined:date:past in either direction,
        /// while numeric keeps its name.
        /// </summary>
        public enum FacetRangeType
        {
            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_RangeType_None")]
            none,
            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_RangeType_Numeric")]
            numeric,
            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_RangeType_PredefinedDatePast")]
            predefined_date_past,
        }

        /// <summary>
        /// Acts as both mapper and converter. CreateMapping installs this instance as the
        /// converter, and Invert returns it unchanged because the swap in ConvertValue works the
        /// same both ways.
        /// </summary>
        public class FacetRangeTypeMapper : IJsonValueMapper, IJsonValueConverter
        {
            /// <summary>
            /// Accepts any enum-typed member, not only FacetRangeType.
            /// </summary>
            public bool CanMap(DataMemberInfo dm, JsonMappingAttribute mapAttr)
            {
                if (dm.UnderlyingType.IsEnum)
                    return true;
                return false;
            }

            public JsonValueMapping CreateMapping(DataMemberInfo dm, JsonMappingAttribute mapAttr, JsonValueMapping mapping)
            {
                mapping.Converter = this;
                return mapping;
            }

            /// <summary>
            /// Only string sources are processed; any other token type leaves the target untouched.
            /// Spaces are stripped first, so " predefined : date : past" becomes
            /// "predefined:date:past" and is then rewritten to "predefined_date_past".
            /// </summary>
            public void ConvertValue(JToken sourceValue, JToken targetValue)
            {
                if (sourceValue.Type == JTokenType.String)
                {
                    var strval = sourceValue.Value<string>();
                    strval = strval.Replace(" ", "");
                    if (strval.Equals("none"))
                    {
                        // A none range type is not written as a string; the property that owns the
                        // target value is deleted from the output.
                        targetValue.Parent.Remove();
                        return;
                    }
                    // Each branch maps one spelling to the other, so converting twice gives back
                    // the starting string.
                    if (strval.Equals("predefined:date:past"))
                    {
                        strval = "predefined_date_past";
                    }
                    else if (strval.Equals("predefined_date_past"))
                    {
                        strval = "predefined:date:past";
                    }
                    // Any other string, such as "numeric", is written as-is after space removal.
                    new JObjectHelper().ReplaceValue(targetValue, new JValue(strval));
                }
            }

            public IJsonValueConverter Invert() => this;
        }

        public enum FacetSortField
        {
            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_SortField_Count")]
            count,
            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_SortField_Name")]
            name,
            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_SortField_Value")]
            value,
            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_SortField_Ordinal")]
            ordinal,
        }

        public enum FacetSortMode
        {
            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_SortMode_Asc")]
            asc,
            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_SortMode_Desc")]
            desc,
        }

        public enum FacetTransformation
        {
            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_Transformation_None")]
            none,
            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_Transformation_Year")]
            year,
            [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Search_Facets_Transformation_Month")]
            month,
        }

        /// <summary>
        /// Requires ValueList for a VL facet with neither a non-empty Alias nor an Id. Any other
        /// facet type, or a conf that is not a FacetNode, never requires it.
        /// </summary>
        public class RequireValueList : IConditionalRequirement
        {
            public string Description => "Value list is required for the facet";
            /// <summary>
            /// Editor-side form of the same rule: a VL type and the negation of the alias/id
            /// predicate.
            /// </summary>
            public string JsPath => ".parent{ ._children{.key == 'type' && .value == '" + FacetNode.FacetSourceType.VL.ToString() + "' } && !" + JsPathPredParentHasAliasOrId + " }";

            public bool IsRequired(object conf)
            {
                if (conf is FacetNode facetNode)
                {
                    if(facetNode.Type == FacetSourceType.VL)
                    {
                        return string.IsNullOrEmpty(facetNode.Alias) && false == facetNode.Id.HasValue;
                    }
                }
                return false;
            }
        }

        public class RequirePropertyDefPv : IConditionalRequirement
        {
            public string Description => "Property definition of Numeric, date or timestamp type is required for the facet";
            /// <summary>
            /// Adds a third condition to the alias/id test: a transformation of year exempts the
            /// facet.
            /// </summary>
            public string JsPath => ".parent{ ._children{.key == 'type' && .value == '" + FacetNode.FacetSourceType.PV.ToString() + "' } && !" + JsPathPredParentHasAliasOrId
                                                + " && !( ._children{.key == 'transformation' && .value == '" + FacetNode.FacetTransformation.year.ToString() + "' } ) }";
            /// <summary>
            /// Example: a PV facet with no alias, no id and transformation none requires
            /// PropertyDefPv. Setting transformation to year, or giving an id of 0, makes it
            /// optional.
            /// </summary>
            public bool IsRequired(object conf)
            {
                if (conf is FacetNode facetNode)
                {
                    if(facetNode.Type == FacetSourceType.PV)
                    {
                        return string.IsNullOrEmpty(facetNode.Alias)
                            && false == facetNode.Id.HasValue
                            && facetNode.Transformation != FacetTransformation.year;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Same alias/id rule as RequireValueList, applied to VLOT facets and ObjectTypeLookup.
        /// </summary>
        public class RequireObjectType : IConditionalRequirement
        {
            public string Description => "Object type or its alias required for the facet";
            public string JsPath => ".parent{ ._children{.key == 'type' && .value == '" + FacetNode.FacetSourceType.VLOT.ToString() + "' } && !" + JsPathPredParentHasAliasOrId + " }";
            public bool IsRequired(object conf)
            {
                if (conf is FacetNode facetNode)
                {
                    if(facetNode.Type == FacetSourceType.VLOT)
                    {
                        return string.IsNullOrEmpty(facetNode.Alias) && false == facetNode.Id.HasValue;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Same alias/id rule, applied to PD facets and PropertyDefPd.
        /// </summary>
        public class RequirePropertyDefPd : IConditionalRequirement
        {
            public string Description => "Property definition having lookup type is required for the facet";
            public string JsPath => ".parent{ ._children{.key == 'type' && .value == '" + FacetNode.FacetSourceType.PD.ToString() + "' } && !" + JsPathPredParentHasAliasOrId + " }";
            public bool IsRequired(object conf)
            {
                if (conf is FacetNode facetNode)
                {
                    if(facetNode.Type == FacetSourceType.PD)
                    {
                        return string.IsNullOrEmpty(facetNode.Alias) && false == facetNode.Id.HasValue;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Depends on the rangeFacet flag rather than on Transformation, so it applies to PV facets
        /// that FacetJson has marked as range facets.
        /// </summary>
        public class RequireRangeType : IConditionalRequirement
        {
            public string Description => "Range type is required for range facets";
            public string JsPath => ".parent{ ._children{.key == 'type' && .value == '" + FacetNode.FacetSourceType.PV.ToString() + "' }  &&  ._children{ .key == 'rangeFacet' && .value == true } }";
            public bool IsRequired(object conf)
            {
                if (conf is FacetNode facetNode)
                {
                    if(facetNode.Type == FacetSourceType.PV)
                    {
                        // A null rangeFacet reads as false, so a facet without the flag never
                        // needs a RangeType.
                        return facetNode.rangeFacet.GetValueOrDefault();
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Unlike the other requirements, this ignores Alias and Id: any PV facet whose RangeType
        /// is numeric needs RangeValues, whether or not rangeFacet is set.
        /// </summary>
        public class RequireRangeValues : IConditionalRequirement
        {
            public string Description => "Range values are required for numeric range facets";
            public string JsPath => ".parent{ ._children{.key == 'type' && .value == '" + FacetNode.FacetSourceType.PV.ToString() + "' } && " +
                                        "  ._children{.key == 'rangeType' && .value == '" + FacetNode.FacetRangeType.numeric.ToString() + "'  } }";
            public bool IsRequired(object conf)
            {
                if (conf is FacetNode facetNode)
                {
                    return (facetNode.Type == FacetSourceType.PV) && (facetNode.RangeType == FacetRangeType.numeric);
                }
                return false;
            }
        }
    }
}
