// Stand-in for the vault server's COM API (see README): named values, the unit of named-value storage.
using System.Collections.Generic;

namespace CyviRelAPI
{
	/// <summary>As a COM object of the API, named values cross application domains by reference.</summary>
	public partial class NamedValues : System.MarshalByRefObject
	{
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();

		/// <summary>Reading a name that has no value gives null.</summary>
		public object this[string name]
		{
			get => values.TryGetValue(name, out var value) ? value : null;
			set => values[name] = value;
		}

		public bool Contains(string name) => values.ContainsKey(name);

		public void Remove(string name) => values.Remove(name);

		public Strings Names
		{
			get
			{
				var names = new StringsClass();
				foreach (var name in values.Keys)
					names.Add(-1, name);
				return names;
			}
		}

		public object get_Value(string name) => this[name];
		public void set_Value(string name, object value) => this[name] = value;
	}

	[System.Serializable]
	public class Strings : VaultCollection<string>
	{
	}

	[System.Serializable]
	public class StringsClass : Strings
	{
	}

	[System.Serializable]
	public class NamedValuesClass : NamedValues
	{
	}
}
