namespace CyviRel.Extensibility.ExternalObjectTypes
{
	/// <summary>The vault data type a column of an external source holds.</summary>
	public enum ColumnType
	{
		mftUnsupportedDatatype = 0,
		mftUnicodeText = 1,
		mftInteger = 2,
		mftFloating = 3,
		mftDate = 5,
		mftTime = 6,
		mftTimestamp = 7,
		mftBoolean = 8,
		mftMultiLineText = 13,
	}
}
