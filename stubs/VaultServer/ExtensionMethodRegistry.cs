using System;
using System.Collections.Concurrent;

namespace VaultServer
{
	/// <summary>
	/// A vault's extension-method dispatch: the methods that vault applications (or a user's own code)
	/// register by name, each taking the call's input string and returning its output string, or
	/// throwing to fail the call.
	/// </summary>
	public sealed class ExtensionMethodRegistry
	{
		private readonly ConcurrentDictionary<string, Func<string, string>> methods =
			new ConcurrentDictionary<string, Func<string, string>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Registers a method; a later registration under the same name replaces it.</summary>
		public void Register(string name, Func<string, string> handler)
		{
			methods[name] = handler ?? throw new ArgumentNullException(nameof(handler));
		}

		public bool TryGet(string name, out Func<string, string> handler)
		{
			return methods.TryGetValue(name ?? "", out handler);
		}
	}
}
