/*
 * Resolves load requests for three named assemblies by returning a copy already loaded in the
 * current AppDomain, matched by simple name alone, so version, culture and key differences are
 * ignored. Enable and Disable attach and detach the handler, with Enabled keeping it from being
 * added twice.
 */
using System.Linq;
using System.Reflection;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
	internal static class GroundLinkAssemblyResolver
	{
		public static bool Enabled { get; private set; } = false;

		private static readonly string[] assembliesToLoad = new[]
		{
			"CyviRel.ExternalConnectorHost",
			"CyviRel.Extensibility",
			"CyviRel.VAF.Configuration",
		};

		public static void Enable()
		{
			if (Enabled)
				return;
			System.AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolve;
			Enabled = true;
		}

		public static void Disable()
		{
			if (!Enabled)
				return;
			System.AppDomain.CurrentDomain.AssemblyResolve -= AssemblyResolve;
			Enabled = false;
		}

		private static Assembly AssemblyResolve(object sender, System.ResolveEventArgs eventArgs)
		{
			var name = new AssemblyName(eventArgs.Name);

			// Any other name returns null, leaving the request to other handlers or the runtime's
			// normal failure.
			if (!assembliesToLoad.Contains(name.Name))
				return null;
			
			var loadedAssemblies = System.AppDomain.CurrentDomain.GetAssemblies();

			foreach (var assembly in loadedAssemblies)
			{
				var assemblyName = assembly.GetName();
				if (string.Compare(assemblyName.Name, name.Name) == 0)
				{
					return assembly;
				}
			}

            return null;
		}
	}
}
