namespace CyviRel.ServerBackends.Common.Model
{
    /// <summary>
    /// Data type of a property. The udt* names are the same values under the spelling that some callers use.
    /// </summary>
    public enum PropertyDataType
    {
        Text = 1,
        Integer = 2,
        Real = 3,
        Date = 5,
        Time = 6,
        Timestamp = 7,
        Boolean = 8,
        Lookup = 9,
        MultiValueLookup = 10,
        MultiLineText = 13,

        udtText = Text,
        udtInteger = Integer,
        udtReal = Real,
        udtDate = Date,
        udtTime = Time,
        udtTimestamp = Timestamp,
        udtBoolean = Boolean,
        udtLookup = Lookup,
        udtMultiselect = MultiValueLookup,
        udtMultilineText = MultiLineText
    }
}
