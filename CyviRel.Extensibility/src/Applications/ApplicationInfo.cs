/*
 * Describes an application: its identity, version, publisher and whether it can run on several
 * servers. Every value except the dependency list is fixed by the constructor.
 */
using System;
using System.Collections.Generic;

namespace CyviRel.Extensibility.Applications
{
	/// <summary>
	/// Information about an application extension: identity, version and the applications it depends on.
	/// </summary>
	[Serializable]
	public class ApplicationInfo
	{
		public ApplicationInfo(Guid guid, string name, string version, string description, string publisher, bool multiServerCompatible)
		{
			this.Guid = guid;
			this.Name = name;
			this.Version = version;
			this.Description = description;
			this.Publisher = publisher;
			this.MultiServerCompatible = multiServerCompatible;
		}

		public Guid Guid { get; }
		public string Name { get; }
		public string Version { get; }
		public string Description { get; }
		public string Publisher { get; }
		public bool MultiServerCompatible { get; }
		/// <summary>
		/// Starts as an empty list, separate for each instance, and can be filled or replaced after
		/// construction. Each entry is itself an ApplicationInfo, so entries can carry their own
		/// dependencies.
		/// </summary>
		public List<ApplicationInfo> ApplicationDependencies { get; set; } = new List<ApplicationInfo>();
	}
}
