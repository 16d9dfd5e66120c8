// Stand-in for the vault server's COM API (see README): what an application in a domain of its own reads from the
// vault crosses the domain by value (the operation groups themselves are called through proxies).
using System;

namespace CyviRelAPI
{
	public partial class ObjType
	{
		/// <summary>Users may add objects of the type (an external type's new items reach its source).</summary>
		public bool AllowAdding { get; set; } = true;
	}

	[Serializable]
	public partial class PropertyDef
	{
	}
}
