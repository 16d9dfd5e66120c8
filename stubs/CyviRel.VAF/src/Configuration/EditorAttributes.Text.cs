// Stand-in for the vault application framework (see README): configuration editor attributes 028 uses.
using System;

namespace CyviRel.VAF.Configuration
{
	/// <summary>Edits the member as a multi-line text.</summary>
	public class TextEditorAttribute : JsonConfEditorAttribute
	{
		public int MaxLength { get; set; }
	}

	/// <summary>The MFIdentifier names a user group.</summary>
	public class MFUserGroupAttribute : Attribute
	{
		public bool AllowEmpty { get; set; }
		public bool Required { get; set; }
	}
}
