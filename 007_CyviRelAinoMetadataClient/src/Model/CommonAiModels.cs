/*
 * Models shared by batch setup and results. PropertyDescription extends a property definition with
 * a description and class restriction ids for BatchConfiguration.Properties. PropertySuggestion
 * holds one proposed value in nullable typed slots with its reasoning and confidence, and
 * ExtractionErrorCode classifies a job failure.
 */
using CyviRel.ServerBackends.Common.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CyviRel.AinoMetadataClient.Model
{
    public class PropertyDescription : PropertyDefinition
    {
        public string Description { get; set; }
        public IEnumerable<int> ClassRestrictionIds { get; set; }
    }

    public class PropertySuggestion : PropertyDefinition
    {
        public string TextData { get; set; }
        public DateTime? DateData { get; set; }
        public long? IntegerData { get; set; }
        public double? RealData { get; set; }
        public bool? BooleanData { get; set; }
        public int? ValueListItemId { get; set; }
        public string Reasoning { get; set; }
        
        public double Confidence { get; set; }

    }

    public enum ExtractionErrorCode
    {
        /// <summary>
        /// None is value 0, so an unset ErrorCode reads as None; with the default settings it is
        /// written as "none".
        /// </summary>
        None,
        Generic,
        NoText,
        TextTooLarge,
        NoProperties,
        ContentFilter,
        FailedDependency,
        RateLimit,
        /// <summary>The job's object was not found (031 leaves such jobs unreported).</summary>
        NotFound
    }
}
