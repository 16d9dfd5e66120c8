// Stand-in for the vault application framework (see README): the configuration editor's schema, generated from
// a configuration class: its data members in order with their editor attributes, labels read from resources,
// members that a schema-member-control attribute or the user's level hides left out.
using CyviRel.VAF.Configuration.AdminConfigurations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;

namespace CyviRel.VAF.Configuration.JsonEditor
{
	/// <summary>One node of the editor's schema.</summary>
	public class Schema
	{
		/// <summary>object, array, string, integer, number, boolean, enum or identifier.</summary>
		public string Type { get; set; }
		public string Label { get; set; }
		public string HelpText { get; set; }
		public object DefaultValue { get; set; }
		public bool IsRequired { get; set; }
		public bool Hidden { get; set; }
		public string TypeEditor { get; set; }
		public string ShowWhen { get; set; }
		public string HideWhen { get; set; }
		public bool IsPassword { get; set; }
		/// <summary>The members of an object, by their JSON names, in order.</summary>
		public Dictionary<string, Schema> Properties { get; set; }
		/// <summary>The items of an array.</summary>
		public Schema Items { get; set; }
		/// <summary>The values of an enum.</summary>
		public List<ValueOption> Options { get; set; }
		/// <summary>The class of an object that stands on its own path again (recursion), instead of its members.</summary>
		public string Ref { get; set; }
	}

	public class SchemaGenerator
	{
		public static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
		{
			NullValueHandling = NullValueHandling.Ignore,
			DefaultValueHandling = DefaultValueHandling.Ignore,
			ContractResolver = new DefaultContractResolver { NamingStrategy = new CamelCaseNamingStrategy() },
		};

		public ResourceManager ResourceManager { get; set; }
		public IConfigurationRequestContext ConfigurationRequestContext { get; set; }

		public Schema GenerateSchema(Type type) => Generate(type, null, new Stack<Type>());

		private Schema Generate(Type type, MemberInfo member, Stack<Type> path)
		{
			type = Nullable.GetUnderlyingType(type) ?? type;
			var schema = new Schema();
			var editor = member?.GetCustomAttribute<JsonConfEditorAttribute>(true) ?? type.GetCustomAttribute<JsonConfEditorAttribute>(true);
			if (editor != null)
			{
				schema.Label = Text(editor.Label, editor.ResourceIdPrefix);
				schema.HelpText = Text(editor.HelpText, editor.ResourceIdPrefix) ?? Text(editor.HelpTextResourceId == null ? null : "$$" + editor.HelpTextResourceId, null);
				schema.DefaultValue = editor.DefaultValue is Enum e ? e.ToString() : editor.DefaultValue;
				schema.IsRequired = editor.IsRequired;
				schema.Hidden = editor.Hidden;
				schema.TypeEditor = editor.TypeEditor;
				schema.ShowWhen = editor.ShowWhen;
				schema.HideWhen = editor.HideWhen;
			}
			if (member != null && schema.Label == null)
				schema.Label = member.Name;
			schema.IsPassword = member?.GetCustomAttribute<SecurityAttribute>(true)?.IsPassword ?? false;

			var itemType = ItemType(type);
			if (type == typeof(string) || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid))
				schema.Type = "string";
			else if (typeof(IDictionary).IsAssignableFrom(type) || typeof(Newtonsoft.Json.Linq.JToken).IsAssignableFrom(type) || type == typeof(object))
				schema.Type = "object";
			else if (type == typeof(bool))
				schema.Type = "boolean";
			else if (type.IsEnum)
			{
				schema.Type = "enum";
				schema.Options = type.GetFields(BindingFlags.Public | BindingFlags.Static)
					.Select(f => (field: f, editor: f.GetCustomAttribute<JsonConfEditorAttribute>()))
					.Where(f => f.editor?.Hidden != true)
					.Select(f => new ValueOption
					{
						Value = f.field.Name,
						Label = Text(f.editor?.Label, f.editor?.ResourceIdPrefix) ?? f.field.Name,
						HelpText = Text(f.editor?.HelpText, f.editor?.ResourceIdPrefix),
					}).ToList();
			}
			else if (type.IsPrimitive || type == typeof(decimal))
				schema.Type = type == typeof(float) || type == typeof(double) || type == typeof(decimal) ? "number" : "integer";
			else if (type == typeof(MFIdentifier))
				schema.Type = "identifier";
			else if (itemType != null)
			{
				schema.Type = "array";
				schema.Items = Generate(itemType, null, path);
				if (editor?.ChildName != null)
					schema.Items.Label = Text(editor.ChildName, editor.ResourceIdPrefix);
			}
			else if (path.Contains(type))
			{
				schema.Type = "object";
				schema.Ref = type.FullName;
			}
			else
			{
				schema.Type = "object";
				path.Push(type);
				schema.Properties = new Dictionary<string, Schema>();
				foreach (var dataMember in DataMembers(type))
				{
					if (!CanGenerate(dataMember.member))
						continue;
					schema.Properties[dataMember.name] = Generate(MemberType(dataMember.member), dataMember.member, path);
				}
				path.Pop();
			}
			return schema;
		}

		/// <summary>Whether the user may see the member, and no schema-member-control attribute hides it.</summary>
		private bool CanGenerate(MemberInfo member)
		{
			foreach (var control in member.GetCustomAttributes(true).OfType<ISchemaMemberControlAttribute>())
				if (!control.CanGenerateMember(member, ConfigurationRequestContext))
					return false;
			var security = member.GetCustomAttribute<SecurityAttribute>(true);
			return security == null || ConfigurationRequestContext == null || UserLevels.Of(ConfigurationRequestContext) >= security.ViewBy;
		}

		/// <summary>
		/// Reads a text: "$$key" is the resource "key", where a "$" left in the key stands for the resource ID prefix
		/// ("$$$__Label" is "prefix__Label"); a missing resource gives null. Other texts are taken as they are.
		/// </summary>
		private string Text(string text, string resourceIdPrefix)
		{
			if (text == null || !text.StartsWith("$$"))
				return text;
			var key = text.Substring(2).Replace("$", resourceIdPrefix ?? "");
			return ResourceManager?.GetString(key);
		}

		/// <summary>The data members of a data contract in their order (all public properties of any other class).</summary>
		internal static IEnumerable<(string name, MemberInfo member)> DataMembers(Type type)
		{
			bool contract = type.GetCustomAttribute<DataContractAttribute>() != null;
			return type.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.Where(m => m is PropertyInfo || m is FieldInfo)
				.Select(m => (member: m, attribute: m.GetCustomAttribute<DataMemberAttribute>()))
				.Where(m => contract ? m.attribute != null : m.member is PropertyInfo p && p.GetMethod?.IsPublic == true)
				.OrderBy(m => m.attribute?.Order ?? 0)
				.Select(m => (m.attribute?.Name ?? m.member.Name, m.member));
		}

		internal static Type MemberType(MemberInfo member) => member is PropertyInfo p ? p.PropertyType : ((FieldInfo)member).FieldType;

		/// <summary>The item type of a list or array; null for anything else.</summary>
		internal static Type ItemType(Type type)
		{
			if (type == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(type) || typeof(IDictionary).IsAssignableFrom(type))
				return null;
			return type.IsArray ? type.GetElementType() : type.GetGenericArguments().FirstOrDefault();
		}
	}
}
