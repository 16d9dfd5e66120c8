// Stand-in for the vault application framework (see README): the attribute that leaves a member out of the
// configuration's schema and storage.
using System;

namespace CyviRel.VAF.Configuration
{
	/// <summary>The member is no part of the configuration (the schema generator skips it).</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class MFSkipAttribute : Attribute
	{
	}
}
