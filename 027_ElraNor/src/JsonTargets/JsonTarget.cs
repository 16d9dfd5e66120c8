using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace ElraNor
{
	/// <summary>
	/// One JSON document of the vault settings, stored in named-value storage under <see cref="Key"/>. The members of
	/// <typeparamref name="TSchema"/> that a JsonMapping attribute maps to this target's <see cref="Name"/> are copied
	/// between the editor's JSON (the source, named by the data members) and the stored document (the target, at the
	/// attribute's path); a "[*]" in a path stands for each item of a list, in order on both sides.
	/// </summary>
	public abstract class JsonTarget<TSchema> : IDisposable
	{
		/// <summary>One mapped member: where it stands in the source and in the target.</summary>
		private class Mapping
		{
			public string[] SourcePath;
			public string[] TargetPath;
			public JsonValueMapping Value;
		}

		private List<Mapping> mappings;

		public abstract string Name { get; }

		/// <summary>The document's name in named-value storage.</summary>
		public abstract string Key { get; }

		protected CyviRelAPI.Vault Vault { get; private set; }
		protected NamedValueStorage NamedValueStorage { get; private set; }

		protected JsonTarget(CyviRelAPI.Vault vault, NamedValueStorage namedValueStorage)
		{
			Vault = vault ?? throw new ArgumentNullException(nameof(vault));
			NamedValueStorage = namedValueStorage ?? throw new ArgumentNullException(nameof(namedValueStorage));
		}

		/// <summary>The stored document; "{}" where none is stored.</summary>
		public virtual string LoadJson()
		{
			var json = NamedValueStorage.GetNamedValues(VaultSettingsDomainNode.SettingsType, VaultSettingsDomainNode.SettingsNamespace)[Key] as string;
			return string.IsNullOrWhiteSpace(json) ? "{}" : json;
		}

		public JObject LoadTarget() => JObject.Parse(LoadJson());

		/// <summary>Copies this target's values (the stored document where none is given) into the source; answers the source.</summary>
		public virtual JObject PopulateSourceValues(JObject source, JObject target = null)
		{
			target = target ?? LoadTarget();
			foreach (var mapping in GetMappings())
				Copy(target, mapping.TargetPath, source, mapping.SourcePath, mapping.Value.Converter?.Invert());
			return source;
		}

		/// <summary>
		/// The target document with the mapped values of the source; values that no member maps are kept from the
		/// given target, else from the stored document.
		/// </summary>
		public virtual JObject PopulateTargetValues(JObject source, JObject target = null)
		{
			target = target ?? LoadTarget();
			foreach (var mapping in GetMappings())
			{
				foreach (var stale in SelectTokens(target, mapping.TargetPath).Select(t => t.token).ToList())
					Remove(stale);
				Copy(source, mapping.SourcePath, target, mapping.TargetPath, mapping.Value.Converter);
			}
			Prune(target);
			return target;
		}

		/// <summary>The document to store for the source.</summary>
		public virtual string GetTargetJson(JObject source) => PopulateTargetValues(source).ToString();

		/// <summary>Gives each list item of the source that this target keeps an ArrayElementGuid one; answers whether any lacked it.</summary>
		public bool GenerateMissingArrayElementGuids(JObject source)
		{
			bool generated = false;
			foreach (var mapping in GetMappings().Where(m => m.Value.DataMember.GetAttributes<JsonValueMapperAttribute>().Any(a => a.Mapper == typeof(ArrayElementGuidMapper))))
			{
				var itemPath = mapping.SourcePath.Take(mapping.SourcePath.Length - 1).ToArray();
				if (itemPath.Length == 0 || itemPath[itemPath.Length - 1] != "*")
					continue;
				foreach (var item in SelectTokens(source, itemPath).Select(t => t.token).OfType<JObject>())
				{
					var name = mapping.SourcePath[mapping.SourcePath.Length - 1];
					if (string.IsNullOrEmpty((string)item[name]))
					{
						item[name] = Guid.NewGuid().ToString();
						generated = true;
					}
				}
			}
			return generated;
		}

		private List<Mapping> GetMappings()
		{
			if (mappings == null)
			{
				mappings = new List<Mapping>();
				var mapper = new JsonValueMapperProxy(Vault);
				CollectMappings(typeof(TSchema), new string[0], new HashSet<Type>(), mapper);
			}
			return mappings;
		}

		private void CollectMappings(Type type, string[] path, HashSet<Type> open, IJsonValueMapper mapper)
		{
			if (!open.Add(type))
				return;
			foreach (var member in type.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(m => m is PropertyInfo || m is FieldInfo))
			{
				var dataMember = member.GetCustomAttribute<DataMemberAttribute>();
				if (dataMember == null)
					continue;
				var memberPath = path.Concat(new[] { dataMember.Name ?? member.Name }).ToArray();
				var info = new DataMemberInfo(member);
				foreach (var attribute in info.GetAttributes<JsonMappingAttribute>().Where(a => a.Target == Name && a.Path != null && !a.Path.Contains("<")))
				{
					var mapping = new JsonValueMapping { DataMember = info, Attribute = attribute };
					if (mapper.CanMap(info, attribute))
						mapping = mapper.CreateMapping(info, attribute, mapping);
					var targetPath = ParsePath(attribute.Path);
					// A path that ends in "[*]" on a list member maps the list whole.
					if (targetPath.Count(s => s == "*") == memberPath.Count(s => s == "*") + 1 && targetPath.Last() == "*")
						targetPath = targetPath.Take(targetPath.Length - 1).ToArray();
					if (targetPath.Count(s => s == "*") == memberPath.Count(s => s == "*"))
						mappings.Add(new Mapping { SourcePath = memberPath, TargetPath = targetPath, Value = mapping });
				}
				var memberType = Nullable.GetUnderlyingType(info.UnderlyingType) ?? info.UnderlyingType;
				var itemType = ItemType(memberType);
				if (itemType != null)
					CollectMappings(itemType, memberPath.Concat(new[] { "*" }).ToArray(), open, mapper);
				else if (memberType.GetCustomAttribute<DataContractAttribute>() != null)
					CollectMappings(memberType, memberPath, open, mapper);
			}
			open.Remove(type);
		}

		private static Type ItemType(Type type) =>
			type == typeof(string) || !typeof(System.Collections.IEnumerable).IsAssignableFrom(type) ? null
			: type.IsArray ? type.GetElementType() : type.GetGenericArguments().FirstOrDefault();

		/// <summary>"$.a.b[*].c" as its steps: "a", "b", "*", "c".</summary>
		private static string[] ParsePath(string path) =>
			path.TrimStart('$').Replace("[*]", ".*").Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

		/// <summary>The tokens at the path, each with the list indexes that lead to it.</summary>
		private static IEnumerable<(JToken token, int[] indexes)> SelectTokens(JToken root, string[] path)
		{
			IEnumerable<(JToken token, int[] indexes)> current = new[] { (root, new int[0]) };
			foreach (var step in path)
				current = step == "*"
					? current.Where(c => c.token is JArray).SelectMany(c => ((JArray)c.token).Select((item, i) => (item, c.indexes.Concat(new[] { i }).ToArray())))
					: current.Where(c => c.token is JObject o && o[step] != null).Select(c => (c.token[step], c.indexes));
			return current.ToList();
		}

		/// <summary>Copies each value at the path of one document to the same list indexes at the path of the other.</summary>
		private static void Copy(JObject from, string[] fromPath, JObject to, string[] toPath, IJsonValueConverter converter)
		{
			foreach (var (value, indexes) in SelectTokens(from, fromPath))
			{
				if (value.Type == JTokenType.Null)
					continue;
				var placed = Place(to, toPath, indexes, value.DeepClone());
				converter?.ConvertValue(value, placed);
			}
		}

		/// <summary>Puts the value at the path, making the objects and list items on the way.</summary>
		private static JToken Place(JObject root, string[] path, int[] indexes, JToken value)
		{
			JToken node = root;
			int index = 0;
			for (int i = 0; i < path.Length; i++)
			{
				bool last = i == path.Length - 1;
				JToken next;
				if (path[i] == "*")
				{
					var array = (JArray)node;
					int at = indexes[index++];
					while (array.Count <= at)
						array.Add(path[i + 1] == "*" ? (JToken)new JArray() : new JObject());
					next = array[at];
					if (next.Type == JTokenType.Null)
						array[at] = next = path[i + 1] == "*" ? (JToken)new JArray() : new JObject();
				}
				else
				{
					var obj = (JObject)node;
					if (last)
					{
						obj[path[i]] = value;
						return obj[path[i]];
					}
					next = obj[path[i]] ?? (obj[path[i]] = path[i + 1] == "*" ? (JToken)new JArray() : new JObject());
				}
				node = next;
			}
			return node;
		}

		/// <summary>Removes a value from its object; a list item stays in place, as null, so later items keep their indexes.</summary>
		private static void Remove(JToken token)
		{
			if (token.Parent is JProperty property)
				property.Remove();
			else if (token.Parent is JArray)
				token.Replace(JValue.CreateNull());
		}

		/// <summary>Drops the objects that removing the stale values left empty, and the nulls left in lists.</summary>
		private static void Prune(JToken token)
		{
			foreach (var child in token.Children().ToList())
				Prune(child is JProperty p ? p.Value : child);
			if (token.Parent != null && (token is JObject o && !o.HasValues || token.Type == JTokenType.Null && token.Parent is JArray))
				(token.Parent is JProperty p ? p : token).Remove();
		}

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			Vault = null;
			NamedValueStorage = null;
		}
	}
}
