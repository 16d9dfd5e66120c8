using System;
using System.Reflection;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
	/// <summary>Loads assemblies in an application domain of their own.</summary>
	public static class AssemblyLoader
	{
		/// <summary>Created in a throw-away domain: what it loads goes with the domain.</summary>
		public class Tester : MarshalByRefObject
		{
			/// <summary>The public key the assembly is signed with (empty where it is not signed).</summary>
			public byte[] LoadPublicKey(string path) => Assembly.LoadFrom(path).GetName().GetPublicKey() ?? new byte[0];
		}
	}
}
