using System;
using System.Data.OleDb;
using CyviRel.Extensibility.ExternalObjectTypes;

namespace CyviRel.Extensibility.Framework.ExternalObjectTypes
{
	/// <summary>Maps the data type names that database providers give to the vault's column types and back.</summary>
	public static class ColumnDefinitionHelper
	{
		/// <summary>
		/// The column type of a provider's type name (OLE DB's "DBTYPE_WVARCHAR", ODBC drivers' "varchar", "int4",
		/// "timestamp", ...); an unknown name gives <see cref="ColumnType.mftUnsupportedDatatype"/>.
		/// </summary>
		public static ColumnType GetTypeFromName(string typeName)
		{
			var name = (typeName ?? "").ToLowerInvariant().Replace("dbtype_", "");
			if (name.Contains("timestamp") || name.Contains("datetime") || name == "dbtimestamp" || name == "filetime")
				return ColumnType.mftTimestamp;
			if (name.Contains("date"))
				return ColumnType.mftDate;
			if (name.Contains("time"))
				return ColumnType.mftTime;
			if (name.Contains("bool") || name == "bit")
				return ColumnType.mftBoolean;
			if (name.Contains("int") || name.Contains("serial") || name == "ui1" || name == "i1" || name == "i2" || name == "i4" || name == "i8" || name == "ui2" || name == "ui4" || name == "ui8")
				return ColumnType.mftInteger;
			if (name.Contains("float") || name.Contains("real") || name.Contains("double") || name.Contains("numeric") || name.Contains("decimal") || name.Contains("money") || name == "r4" || name == "r8" || name == "cy")
				return ColumnType.mftFloating;
			if (name.Contains("text") || name.Contains("char") || name.Contains("str") || name == "bstr" || name == "name" || name == "uuid" || name == "guid")
				return ColumnType.mftUnicodeText;
			return ColumnType.mftUnsupportedDatatype;
		}

		/// <summary>The OLE DB type a value of the column type is sent as.</summary>
		public static OleDbType OleDbType(ColumnType type)
		{
			switch (type)
			{
				case ColumnType.mftUnicodeText: return System.Data.OleDb.OleDbType.VarWChar;
				case ColumnType.mftMultiLineText: return System.Data.OleDb.OleDbType.LongVarWChar;
				case ColumnType.mftInteger: return System.Data.OleDb.OleDbType.Integer;
				case ColumnType.mftFloating: return System.Data.OleDb.OleDbType.Double;
				case ColumnType.mftDate: return System.Data.OleDb.OleDbType.DBDate;
				case ColumnType.mftTime: return System.Data.OleDb.OleDbType.DBTime;
				case ColumnType.mftTimestamp: return System.Data.OleDb.OleDbType.DBTimeStamp;
				case ColumnType.mftBoolean: return System.Data.OleDb.OleDbType.Boolean;
				default: return System.Data.OleDb.OleDbType.Variant;
			}
		}
	}

	/// <summary>An item whose values are plain values (text, numbers, times, flags), added by column ordinal.</summary>
	[Serializable]
	public class DataItemSimple : DataItem
	{
		/// <summary>
		/// Adds the column's value; a database null is added as null. Throws ArgumentException for a value of
		/// another kind (binary data, ...) and for an ordinal added before.
		/// </summary>
		public void Add(int columnOrdinal, object value)
		{
			if (value is DBNull)
				value = null;
			if (value != null && !(value is string || value.GetType().IsPrimitive || value is decimal || value is DateTime || value is DateTimeOffset || value is TimeSpan || value is Guid))
				throw new ArgumentException($"A value of type {value.GetType().Name} can't be an item's value.", nameof(value));
			this.Values.Add(columnOrdinal, value);
		}
	}
}
