using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace CyviRel.Common.Settings
{
	/// <summary>Groups of settings a vault keeps (each spelling its callers use).</summary>
	public enum SettingsGroup
	{
		/// <summary>The server's settings of the vault.</summary>
		Configuration,
		ServerDefinedGroup = Configuration,
		GlobalServerSettingsGroup = Configuration,
		/// <summary>The clients' settings.</summary>
		Ficon,
		/// <summary>005's spelling of the server's settings (it reads the server's "MFServer" node there).</summary>
		ClientGroup = Configuration,
	}

	/// <summary>A node of a settings document; reading it does not change it.</summary>
	public class ImmutableNode
	{
		private readonly JToken token;

		public ImmutableNode(JToken token)
		{
			this.token = token;
		}

		/// <summary>The named value of the node, or the default where the node or the value is missing.</summary>
		public T GetValue<T>(string name, T defaultValue)
		{
			var value = (this.token as JObject)?[name];
			return value == null || value.Type == JTokenType.Null ? defaultValue : value.ToObject<T>();
		}

		/// <summary>
		/// The element of the array at the dotted path whose <paramref name="key"/> value is <paramref name="id"/>;
		/// found tells whether there is one (an empty node where not).
		/// </summary>
		public ImmutableNode GetArrayNode(string path, string key, int id, ref bool found)
		{
			JToken node = this.token;
			foreach (var part in path.Split('.'))
				node = (node as JObject)?[part];
			var element = (node as JArray)?.OfType<JObject>().FirstOrDefault(e => e[key]?.Type == JTokenType.Integer && (int)e[key] == id);
			found = element != null;
			return new ImmutableNode(element);
		}

		/// <summary>Whether the node holds the named value.</summary>
		public bool HasValue(string name)
		{
			var value = (this.token as JObject)?[name];
			return value != null && value.Type != JTokenType.Null;
		}

		/// <summary>The named child node; an empty node where it is missing.</summary>
		public ImmutableNode GetNode(string name)
		{
			return new ImmutableNode((this.token as JObject)?[name]);
		}
	}

	/// <summary>Settings documents (JSON) by group, as they were last loaded, and their nodes.</summary>
	public class SettingsManager<TGroup>
	{
		private readonly Dictionary<TGroup, JObject> cache = new Dictionary<TGroup, JObject>();

		protected void SetSettingsIntoCache(TGroup group, string json)
		{
			lock (this.cache)
				this.cache[group] = JObject.Parse(json);
		}

		/// <summary>The node at the dotted path ("MFServer.GroundLink"); an empty node where the group or the path is missing.</summary>
		public ImmutableNode GetNode(TGroup group, string path)
		{
			JToken node;
			lock (this.cache)
				node = this.cache.TryGetValue(group, out var document) ? document : null;
			foreach (var part in path.Split('.'))
				node = (node as JObject)?[part];
			return new ImmutableNode(node);
		}
	}
}
