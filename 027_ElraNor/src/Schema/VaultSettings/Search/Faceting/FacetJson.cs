/*
 * Reconciles how range facets are marked in the two JSON shapes that facet settings are mapped
 * between. PopulateSourceValues runs the base mapping, then in each object under
 * search.facetSources turns a "range" transformation or a real rangeType into rangeFacet = true
 * and drops the "range" transformation. PopulateTargetValues runs the base mapping, then restores
 * transformation = "range" on PV facets under facetSources that have a rangeType but no
 * transformation of their own.
 */
using CyviRel.VAF.Configuration.JsonMapping;
using CyviRel.VAF.Configuration;
using ElraNor.Schema.VaultSettings.Search.Faceting;
using Newtonsoft.Json.Linq;
using System;

namespace ElraNor.Schema.VaultSettings.Search.Faceting
{
    public class FacetJson : JsonTarget<VaultSettingsSchema>
    {
        public override string Name => "FacetJson";
        public override string Key => "facets";

        public FacetJson(CyviRelAPI.Vault vault, NamedValueStorage namedValueStorage) : base(vault, namedValueStorage)
        {
        }

        /// <summary>
        /// True only when the property exists, holds a JSON string and that string is not exactly
        /// "none" (case-sensitive). A missing, numeric or "none" value gives false, while an empty
        /// string gives true.
        /// </summary>
        private bool HasNonNoneStringValue(JObject source, string propertyName)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));
            if (propertyName == null)
                throw new ArgumentNullException(nameof(propertyName));

            if (source.TryGetValue(propertyName, out var value)
                    && value.Type == JTokenType.String)
            {
                if (false == "none".Equals(value.Value<string>()))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Ordinal string comparison; a missing property or a non-string token such as a number or
        /// boolean yields false instead of throwing.
        /// </summary>
        private bool ValueEquals(JObject source, string propertyName, string value)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));
            if (propertyName == null)
                throw new ArgumentNullException(nameof(propertyName));
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            if (false == source.TryGetValue(propertyName, out var v)) return false;
            return v.Type == JTokenType.String
                && value.Equals(v.Value<string>());
        }

        /// <summary>
        /// Adjustments run after the base mapping so they act on its output. Example: {type:"PV",
        /// transformation:"range"} becomes {type:"PV", rangeFacet:true}, while
        /// {rangeType:"numeric", transformation:"year"} gains rangeFacet:true and keeps its
        /// transformation.
        /// </summary>
        public override JObject PopulateSourceValues(JObject source, JObject target = null)
        {
            var targetObject = base.PopulateSourceValues(source, target);

            var ranges = new JsonPathInfo("$.search.facetSources[*]").SelectMatchingTokens(targetObject);
            foreach (var value in ranges)
            {
                if (value is JObject facetConf)
                {
                    if (ValueEquals(facetConf, "transformation", "range")
                        || HasNonNoneStringValue(facetConf, "rangeType"))
                    {
                        facetConf["rangeFacet"] = true;
                        if (facetConf.TryGetValue("transformation", out var teval)
                            && ValueEquals(facetConf, "transformation", "range"))
                        {
                            // The token's parent is its JProperty, so this removes the whole
                            // transformation key from the facet object.
                            teval.Parent.Remove();
                        }
                    }
                }
            }
            return targetObject;
        }

        /// <summary>
        /// Only PV facets are touched. Example: {type:"PV", rangeType:"numeric"} gains
        /// transformation:"range"; an existing "year" transformation is kept, and a rangeType of
        /// "none" adds nothing.
        /// </summary>
        public override JObject PopulateTargetValues(JObject source, JObject target = null)
        {
            var sourceObject = base.PopulateTargetValues(source, target);

            var ranges = new JsonPathInfo($"$.facetSources[*]").SelectMatchingTokens(sourceObject);
            foreach (var value in ranges)
            {
                if (value is JObject facetConf)
                {
                    if (ValueEquals(facetConf, "type", FacetNode.FacetSourceType.PV.ToString())
                        && HasNonNoneStringValue(facetConf, "rangeType")
                        && false == HasNonNoneStringValue(facetConf, "transformation"))
                    {
                        facetConf["transformation"] = "range";
                    }
                }
            }
            return sourceObject;
        }
    }
}
