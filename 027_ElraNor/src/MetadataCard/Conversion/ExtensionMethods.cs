/*
 * Translates a conversion log entry's severity into the matching validation finding type.
 */
using CyviRel.VAF.Configuration;
using static ElraNor.MetadataCard.Conversion.MdccConversionLog;

namespace ElraNor.MetadataCard.Conversion
{
    public static class ExtensionMethods
    {
        public static ValidationFindingType ToValidationFindingType(this EntryType severity)
        {
            switch (severity)
            {
                case EntryType.Error:
                    return ValidationFindingType.Error;
                case EntryType.Warn:
                    return ValidationFindingType.Warning;
                // Undefined, Debug and Info all map to Info, so only Warn and Error keep a
                // stronger severity.
                default:
                    return ValidationFindingType.Info;
            }
        }
    }
}
