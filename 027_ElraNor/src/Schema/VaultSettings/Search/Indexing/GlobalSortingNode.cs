/*
 * Declares the global sorting settings for search indexing as a data contract, with each member
 * mapped into the GlobalSorting section of every entry in the IndexJson Indices array. UseDefault
 * controls whether the editor shows the custom list of sortable properties.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonEditor;
using CyviRelAPI;
using System.Collections.Generic;
using System.Runtime.Serialization;
using JsonMapping = CyviRel.VAF.Configuration.JsonMapping;

namespace ElraNor.Schema.VaultSettings.Search.Indexing
{
    [DataContract]
    public class GlobalSortingNode 
    {
        #region Use Default

        /// <summary>
        /// Nullable, so an unset value stays null and EmitDefaultValue false leaves it out of the
        /// serialized data; the editor offers true as its default.
        /// </summary>
        [DataMember(Name = "useDefault", EmitDefaultValue = false, Order = 99)]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_GlobalSorting_UseDefault", DefaultValue = true)]
        [JsonMapping.JsonMapping("IndexJson", "$.Indices[*].GlobalSorting.UseDefault")]
        public bool? UseDefault { get; set; }

        #endregion

        #region Sortable Properties

        /// <summary>
        /// Starts as an empty list rather than null, so it is still written when serialized,
        /// because EmitDefaultValue false only omits null. ShowWhen displays it only while the
        /// sibling useDefault value is false. The editor caps it at ten entries, limited to the
        /// listed datatypes.
        /// </summary>
        [DataMember(Name = "sortableProperties", EmitDefaultValue = false, Order = 99)]
        [MFPropertyDef(Datatypes = new[]
        {
            GalreNixType.MFDatatypeInteger, GalreNixType.MFDatatypeFloating, GalreNixType.MFDatatypeDate, 
            GalreNixType.MFDatatypeTime, GalreNixType.MFDatatypeTimestamp, 
            GalreNixType.MFDatatypeBoolean, GalreNixType.MFDatatypeLookup, GalreNixType.MFDatatypeText, 
            GalreNixType.MFDatatypeMultiSelectLookup, GalreNixType.MFDatatypeInteger64
        })]
        [JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Indexing_GlobalSorting_SortableProperties",
        Options = "{ \"maxItems\": 10 }", IsRequired = false, ShowWhen = ".parent._children{.key == 'useDefault' && .value == false }")]
        [JsonMapping.JsonMapping("IndexJson","$.Indices[*].GlobalSorting.SortableProperties")]
        [Feature("us51661_ConfigureGlobalSortingForSmartSearch")]
        public List<MFIdentifier> SortableProperties { get; set; } = new List<MFIdentifier>();

        #endregion
    }
}
