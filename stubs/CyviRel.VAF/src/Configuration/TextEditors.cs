// Stand-in for the vault application framework (see README): the text editor's attribute and the attribute that
// leaves a member out of the configuration's schema and storage.
using System;

namespace CyviRel.VAF.Configuration
{
	public class TextEditorAttribute : JsonConfEditorAttribute
	{
		public int MaxLength { get; set; }
	}

	/// <summary>The member is no part of the configuration (the schema generator skips it).</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class MFSkipAttribute : Attribute
	{
	}
}
