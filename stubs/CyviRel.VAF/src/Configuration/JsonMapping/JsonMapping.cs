// Stand-in for the vault application framework (see README): the JSON mapping attributes and the pieces a
// mapping between a configuration class and a stored JSON document is built from: the data member it maps,
// the value mapper that may take over a member, the converter it sets, and JSON path selection.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CyviRel.VAF.Configuration.JsonMapping
{
	/// <summary>How a list is mapped. The spellings of every version the callers use; each maps a list whole.</summary>
	public enum JsonListMappingMode
	{
		Default, Standard, None, Single, Scalar, REPLACE, WriteOnly, ConvertToJsonArray, DoNotModify, Merge, StrictOrder,
		PerItem, Expand, Strict, IGNORE_ARRAY_ITEM_SEQUENCE, MergeAppend, Select, UseSingleNonArrayObject, OnlyInsertElements,
	}

	/// <summary>The two documents named by an enum rather than by name.</summary>
	public enum JsonFormat
	{
		ServerJson, ClientJson,
	}

	/// <summary>Maps the member to the value at an absolute JSON path of the named target document.</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
	public class JsonMappingAttribute : Attribute
	{
		/// <summary>The name of the target document.</summary>
		public string MappingName { get; set; }
		public string Path { get; set; }
		public JsonListMappingMode ListMappingMode { get; set; }
		public string Target => MappingName;

		public JsonMappingAttribute()
		{
		}

		public JsonMappingAttribute(string jsonTargetSection, string jsonPath, JsonListMappingMode jsonListMappingMode = default)
		{
			MappingName = jsonTargetSection;
			Path = jsonPath;
			ListMappingMode = jsonListMappingMode;
		}

		public JsonMappingAttribute(string sourceName, string relativeToPath, JsonListMappingMode listMappingMode, bool _ = false)
			: this(sourceName, relativeToPath, listMappingMode)
		{
		}

		public JsonMappingAttribute(JsonFormat format, string jsonPath, JsonListMappingMode jsonListMappingMode = default)
			: this(format.ToString(), jsonPath, jsonListMappingMode)
		{
		}
	}

	/// <summary>A data member of a configuration class, as a mapping sees it.</summary>
	public class DataMemberInfo
	{
		public MemberInfo Member { get; }

		public DataMemberInfo(MemberInfo member)
		{
			Member = member;
		}

		/// <summary>The member's type, without Nullable.</summary>
		public Type UnderlyingType
		{
			get
			{
				var type = Member is PropertyInfo p ? p.PropertyType : ((FieldInfo)Member).FieldType;
				return Nullable.GetUnderlyingType(type) ?? type;
			}
		}

		public IEnumerable<T> GetAttributes<T>() where T : Attribute => Member.GetCustomAttributes(typeof(T), true).Cast<T>();
	}

	/// <summary>Changes a value copied from one document to the other; the copy is already in place.</summary>
	public interface IJsonValueConverter
	{
		void ConvertValue(JToken sourceValue, JToken targetValue);

		/// <summary>The converter of the other direction.</summary>
		IJsonValueConverter Invert();
	}

	/// <summary>The mapping of one member; a value mapper may set its converter.</summary>
	public class JsonValueMapping
	{
		public DataMemberInfo DataMember { get; set; }
		public JsonMappingAttribute Attribute { get; set; }
		public IJsonValueConverter Converter { get; set; }
	}

	/// <summary>Takes over the mapping of the members it can map.</summary>
	public interface IJsonValueMapper
	{
		bool CanMap(DataMemberInfo dm, JsonMappingAttribute mapAttr);
		JsonValueMapping CreateMapping(DataMemberInfo dm, JsonMappingAttribute mapAttr, JsonValueMapping mapping);
	}

	/// <summary>A JSON path ($.a.b[*].c).</summary>
	public class JsonPathInfo
	{
		public string Path { get; }

		public JsonPathInfo(string path)
		{
			Path = path;
		}

		public IEnumerable<JToken> SelectMatchingTokens(JToken token) => token.SelectTokens(Path).ToList();
	}

	public class JObjectHelper
	{
		/// <summary>Puts the value in the token's place.</summary>
		public void ReplaceValue(JToken token, JToken value) => token.Replace(value);
	}
}
