using CyviRel.ServerBackends.Common.Model;
using System;

namespace CyviRel.ServerBackends.Llm.Client.Extract
{
    /// <summary>
    /// One suggested value: the field of its data type is set; a lookup names the item (ValueListId and
    /// ValueListItemId) or gives its text.
    /// </summary>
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
}
