// Stand-in for the vault application framework (see README): the running application's definition, set when the
// application is initialized.
using System;

namespace CyviRel.VAF.Common
{
	public static class ApplicationDefinition
	{
		public static string Name { get; set; }

		public static Version Version { get; set; } = new Version(0, 0);
	}
}
