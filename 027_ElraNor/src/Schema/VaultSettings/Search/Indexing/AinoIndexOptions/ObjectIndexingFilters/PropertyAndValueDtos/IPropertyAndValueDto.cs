/*
 * Declares comparison operators and generic property-value pairs. FilterOperator's values are 1, 3
 * and 4, with no member at 2. ILookupBasedPropertyAndValue fixes T to MFIdentifier, so its Value
 * and TargetValueList share that type.
 */
using System.Runtime.Serialization;

using CyviRel.VAF.Configuration;

namespace ElraNor.Schema.VaultSettings.Search.Indexing.AinoIndexOptions.ObjectIndexingFilters.PropertyAndValueDtos
{
    public enum FilterOperator
    {
        [JsonConfEditor(Label = "Equal")]
        [DataMember(Name = "Equal")]
        Equal = 1,
        [JsonConfEditor(Label = "Greater Than")]
        [DataMember(Name = "GreaterThan")]
        GreaterThan = 3,
        [JsonConfEditor(Label = "Less Than")]
        [DataMember(Name = "LessThan")]
        LessThan = 4
    }

    public interface IPropertyAndValueDto<T>
    {
        MFIdentifier PropertyIdentifier { get; set; }
        T Value { get; set; }
    }
    internal interface ILookupBasedPropertyAndValue : IPropertyAndValueDto<MFIdentifier>
    {
        MFIdentifier TargetValueList { get; set; }
    }
}
