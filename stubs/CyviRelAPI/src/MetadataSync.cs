// Stand-in for the vault server's COM API (see README): an object version's property values as the metadata
// written into its files reads them. Each property is referred to as "P" and its definition's ID, named in each
// file format the way that format's handler finds it: Word's custom properties and variables with the prefix
// "MFiles_", Excel's names with the prefix "CyviRel_" (values as Excel constants: a quoted text or a number),
// PowerPoint's links by the reference alone (values typed; several values one a line).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace CyviRelAPI
{
	public enum MFMetadataSyncFormat
	{
		MFMetadataSyncFormatPlain = 0,
		MFMSFExcel = 1,
		MFMSFPowerpoint = 2,
	}

	/// <summary>The property values of an object version to be written into its files.</summary>
	public class EmbeddedMetadataProperties
	{
		private readonly List<PropertyValue> values;

		internal EmbeddedMetadataProperties(IEnumerable<PropertyValue> values)
		{
			this.values = values.Select(v => v.Clone()).ToList();
		}

		/// <summary>The values by the name the format refers to them by.</summary>
		public NamedValues GetPropertiesForEmbeddedMetadataUpdate(MFMetadataSyncFormat format)
		{
			var named = new NamedValuesClass();
			foreach (var value in values)
				named[Reference(value.PropertyDef, format)] = format == MFMetadataSyncFormat.MFMSFExcel ? ExcelConstant(value.TypedValue) : Typed(value.TypedValue);
			return named;
		}

		internal static string Reference(int propertyDef, MFMetadataSyncFormat format)
		{
			var reference = "P" + propertyDef.ToString(CultureInfo.InvariantCulture);
			switch (format)
			{
				case MFMetadataSyncFormat.MFMetadataSyncFormatPlain: return "MFiles_" + reference;
				case MFMetadataSyncFormat.MFMSFExcel: return "CyviRel_" + reference;
				default: return reference;
			}
		}

		/// <summary>Numbers with a fraction as decimal, dates as DateTime, lookups as their names one a line, others as they are.</summary>
		private static object Typed(TypedValue value)
		{
			if (value.IsNULL())
				return "";
			switch (value.DataType)
			{
				case GalreNixType.MFDatatypeFloating: return Convert.ToDecimal(value.Value, CultureInfo.InvariantCulture);
				case GalreNixType.MFDatatypeLookup:
				case GalreNixType.MFDatatypeMultiSelectLookup:
					return string.Join(Environment.NewLine, value.GetValueAsLookups().Select(l => l.DisplayValue));
				default: return value.Value;
			}
		}

		private static string ExcelConstant(TypedValue value)
		{
			var typed = Typed(value);
			switch (typed)
			{
				case int _:
				case long _:
				case decimal _:
					return "=" + ((IFormattable)typed).ToString(null, CultureInfo.InvariantCulture);
				case DateTime time:
					return "=" + time.ToOADate().ToString(CultureInfo.InvariantCulture);
				case bool flag:
					return flag ? "=TRUE" : "=FALSE";
				default:
					return "=\"" + Convert.ToString(typed, CultureInfo.InvariantCulture).Replace("\"", "\"\"") + "\"";
			}
		}
	}

	public partial class VaultObjectPropertyOperations
	{
		public EmbeddedMetadataProperties GetPropertiesForMetadataSyncEx(ObjVer objVer) =>
			new EmbeddedMetadataProperties(GetProperties(objVer));

		/// <summary>Only the properties that one of the references (in any format's naming) names.</summary>
		public EmbeddedMetadataProperties GetPropertiesForMetadataSyncWithMetadataReferenceFilter(ObjVer objVer, Strings metadataReferences)
		{
			var references = new HashSet<string>(metadataReferences);
			return new EmbeddedMetadataProperties(GetProperties(objVer).Where(p =>
				Enum.GetValues(typeof(MFMetadataSyncFormat)).Cast<MFMetadataSyncFormat>().Any(f => references.Contains(EmbeddedMetadataProperties.Reference(p.PropertyDef, f)))));
		}

		public NamedValues GetPropertiesForMetadataSync(ObjVer objVer, MFMetadataSyncFormat format) =>
			GetPropertiesForMetadataSyncEx(objVer).GetPropertiesForEmbeddedMetadataUpdate(format);
	}
}
