using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.Extensibility.ExternalObjectTypes
{
	/// <summary>An item of an external object type: its values by column ordinal.</summary>
	[Serializable]
	public class DataItem
	{
		public Dictionary<int, object> Values { get; } = new Dictionary<int, object>();

		/// <summary>The column's value, or null where the item has none.</summary>
		public object GetValue(int columnOrdinal) => Values.TryGetValue(columnOrdinal, out var value) ? value : null;

		public object[] GetValues(int[] columnOrdinals) => columnOrdinals.Select(GetValue).ToArray();
	}

	/// <summary>A column of the source.</summary>
	[Serializable]
	public class ColumnDefinition
	{
		public int Ordinal { get; set; }
		public string Name { get; set; }
		/// <summary>The column's data type, as the source names it mapped to the vault's.</summary>
		public ColumnType Type { get; set; }
	}

	/// <summary>A value to write to a column.</summary>
	[Serializable]
	public class ColumnValue
	{
		public int Ordinal { get; set; }
		public object Value { get; set; }
		/// <summary>The column the value is of.</summary>
		public ColumnDefinition Definition { get; set; }
	}

	/// <summary>How a connector declares an external object type's source.</summary>
	[Serializable]
	public class ExternalObjectTypeDeclaration
	{
		/// <summary>Items read in one batch; none (or less than 1) for the host's default.</summary>
		public int? GetItemBatchSize { get; set; }

		/// <summary>The connection is configured to be in use.</summary>
		public bool Enabled { get; set; }

		/// <summary>The object type the connection serves, or null where none is chosen yet.</summary>
		public int? ObjectTypeId { get; set; }
	}
}
