namespace ElraNor.MetadataCard.Conversion
{
	/// <summary>
	/// Handles conversion between Metadata Card Configuration formats.
	/// </summary>
	public partial class MdccConverter
	{
		/// <summary>
		/// Upper-case tokens compared against the upper-cased DynamicValue in DowngradeSetProperty.
		/// </summary>
		public static class MdccDynamicValues
		{
			public const string Today = "%TODAY%";
			public const string CurrentTime = "%CURRENTTIME%";
		}
	}
}
