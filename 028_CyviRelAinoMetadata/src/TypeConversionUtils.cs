/*
 * Maps vault property definitions and object versions into the model types used by the extraction
 * client. Both description builders take their data type from MapPropertyDataType and attach a
 * value list ID only for single and multi-select lookups. CreateObjVer copies an object version
 * field by field.
 */
using CyviRel.ServerBackends.Common.Model;
using CyviRel.ServerBackends.Llm.Client.Extract;
using CyviRelAPI;
using System;
using System.Collections.Generic;

namespace CyviRel.AinoMetadata
{
    public static class TypeConversionUtils
    {
        /// <summary>
        /// Lists a description for every property definition in the vault. If enumeration or
        /// conversion throws, the whole result is an empty list, which cannot be told apart from a
        /// vault with no definitions.
        /// </summary>
        public static List<PropertyDescription> GetPropertyDescriptions(IVault vault)
        {
            try
            {
                var list = new List<PropertyDescription>();

                foreach (PropertyDef propertyDef in vault.PropertyDefOperations.GetPropertyDefs())
                {
                    list.Add(new PropertyDescription()
                    {
                        Id = propertyDef.ID,
                        Name = propertyDef.Name,
                        DataType = MapPropertyDataType(propertyDef.DataType).GetValueOrDefault(),
                        ValueListId = (propertyDef.DataType == GalreNixType.MFDatatypeMultiSelectLookup || propertyDef.DataType == GalreNixType.MFDatatypeLookup) ? (int?)propertyDef.ValueList : null
                    });
                }
                return list;
            }
            catch (Exception)
            {
                return new List<PropertyDescription>() { };
            }
        }


        /// <summary>
        /// Builds one description with the same mapping as GetPropertyDescriptions, but without
        /// catching exceptions.
        /// </summary>
        public static PropertyDescription ConvertToPropertyDescription(PropertyDef propertyDef)
        {
            return new PropertyDescription()
            {
                Id = propertyDef.ID,
                Name = propertyDef.Name,
                DataType = MapPropertyDataType(propertyDef.DataType).GetValueOrDefault(),
                ValueListId = (propertyDef.DataType == GalreNixType.MFDatatypeMultiSelectLookup || propertyDef.DataType == GalreNixType.MFDatatypeLookup) ? (int?)propertyDef.ValueList : null
            };
        }

        public static PropertyDataType? MapPropertyDataType(GalreNixType galreNixType)
        {
            switch (galreNixType)
            {
                case GalreNixType.MFDatatypeText:
                    return PropertyDataType.Text;
                case GalreNixType.MFDatatypeInteger:
                    return PropertyDataType.Integer;
                case GalreNixType.MFDatatypeFloating:
                    return PropertyDataType.Real;
                case GalreNixType.MFDatatypeDate:
                    return PropertyDataType.Date;
                case GalreNixType.MFDatatypeTime:
                    return PropertyDataType.Time;
                case GalreNixType.MFDatatypeTimestamp:
                    return PropertyDataType.Timestamp;
                case GalreNixType.MFDatatypeBoolean:
                    return PropertyDataType.Boolean;
                case GalreNixType.MFDatatypeLookup:
                    return PropertyDataType.Lookup;
                case GalreNixType.MFDatatypeMultiSelectLookup:
                    return PropertyDataType.MultiValueLookup;
                // 64-bit integers map to the same Integer type as 32-bit ones.
                case GalreNixType.MFDatatypeInteger64:
                    return PropertyDataType.Integer;
                case GalreNixType.MFDatatypeMultiLineText:
                    return PropertyDataType.MultiLineText;
                // Any other vault data type has no counterpart and returns null.
                default:
                    return null;
            }
        }

        public static CyviRel.ServerBackends.Common.Model.ObjVer CreateObjVer(CyviRelAPI.ObjVer source)
        {
            // A null source yields an object version with type 0, ID -1, version -1 and no
            // external repository fields, instead of throwing.
            if (source == null)
            {
                return new CyviRel.ServerBackends.Common.Model.ObjVer()
                {
                    Type = 0,
                    ID = -1,
                    Version = -1,
                    ExternalRepositoryName = null,
                    ExternalRepositoryObjectId = null
                };
            }
            return new CyviRel.ServerBackends.Common.Model.ObjVer()
            {
                Type = source.Type,
                ID = source.ID,
                Version = source.Version,
                ExternalRepositoryName = source.ExternalRepositoryName,
                ExternalRepositoryObjectId = source.ExternalRepositoryObjectID
            };
        }
    }
}
