using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace CyviRel.Common.Definitions
{
	/// <summary>
	/// Resolves, in the application domain it is created in, the assemblies the domain's own probing does not find:
	/// from this assembly's folder (the host's) and from the folders it is given.
	/// </summary>
	public class AssemblyResolver : MarshalByRefObject
	{
		private readonly List<string> codeBases = new List<string>();

		public AssemblyResolver()
		{
			this.codeBases.Add(Path.GetDirectoryName(typeof(AssemblyResolver).Assembly.Location));
			AppDomain.CurrentDomain.AssemblyResolve += this.Resolve;
		}

		/// <summary>Folders searched after the host's, in order.</summary>
		public void SetAdditionalCodeBases(string[] paths)
		{
			lock (this.codeBases)
				this.codeBases.AddRange(paths.Where(p => !this.codeBases.Contains(p)));
		}

		private Assembly Resolve(object sender, ResolveEventArgs args)
		{
			var name = new AssemblyName(args.Name);
			var loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => AssemblyName.ReferenceMatchesDefinition(name, a.GetName()));
			if (loaded != null)
				return loaded;
			string[] folders;
			lock (this.codeBases)
				folders = this.codeBases.ToArray();
			foreach (var folder in folders)
			{
				var path = Path.Combine(folder, name.Name + ".dll");
				if (File.Exists(path))
					return Assembly.LoadFrom(path);
			}
			return null;
		}

		/// <summary>
		/// Deletes the application's copy of the assembly where it is older than the given one (the host's), so the
		/// application's domain loads the host's.
		/// </summary>
		public static void DeleteOverridableAssemblyIfOlder(AssemblyName assembly, string applicationPath)
		{
			var path = Path.Combine(applicationPath, assembly.Name + ".dll");
			if (File.Exists(path) && AssemblyName.GetAssemblyName(path).Version < assembly.Version)
				File.Delete(path);
		}
	}
}
