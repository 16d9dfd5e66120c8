// Stand-in for the vault application framework (see README): the rest of the configuration editor's attributes
// (called members only). They describe the editor; the schema generator and validator read some of them.
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRelAPI;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CyviRel.VAF.Configuration
{
	/// <summary>Decides whether the schema generator shows the member it marks.</summary>
	public interface ISchemaMemberControlAttribute
	{
		bool CanGenerateMember(MemberInfo member, IConfigurationRequestContext configurationRequestContext);
	}

	public class JsonConfFloatEditorAttribute : JsonConfEditorAttribute
	{
		public double Min { get; set; }
		public double Max { get; set; }
	}

	public class JsonConfBitFlagLabelsAttribute : Attribute
	{
		public string OffLabel { get; set; }
		public string OffHelpText { get; set; }
		public string OnLabel { get; set; }
		public string OnHelpText { get; set; }
	}

	/// <summary>Writes a flags enum as the list of its set flags' names and reads either form.</summary>
	public class JsonConfFlagConverter : JsonConverter
	{
		public override bool CanConvert(Type objectType) => objectType.IsEnum;

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			var type = Nullable.GetUnderlyingType(objectType) ?? objectType;
			if (reader.TokenType == JsonToken.Null)
				return null;
			if (reader.TokenType != JsonToken.StartArray)
				return Enum.ToObject(type, serializer.Deserialize<long>(reader));
			long value = 0;
			foreach (var name in serializer.Deserialize<string[]>(reader))
				value |= Convert.ToInt64(Enum.Parse(type, name));
			return Enum.ToObject(type, value);
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			long flags = Convert.ToInt64(value);
			var names = new List<string>();
			foreach (var member in Enum.GetValues(value.GetType()))
			{
				long bit = Convert.ToInt64(member);
				if (bit != 0 && (bit & (bit - 1)) == 0 && (flags & bit) == bit)
					names.Add(member.ToString());
			}
			serializer.Serialize(writer, names);
		}
	}

	public class MFStructureReferenceAttribute : Attribute
	{
		public enum MFStructureReferenceType
		{
			PropertyDef, BuiltInPropertyDef, Placeholder, ObjType, Objecttype = ObjType, Relative, ValueList, Property,
			MultiSelectValueList, MFValueListReferenceTypeObject, MFValueListReferenceTypeObjectTypeValueList,
		}

		public string Label { get; set; }
		public string HelpText { get; set; }
		public string ChildName { get; set; }
		public string ResourceIdPrefix { get; set; }
		public string ShowWhen { get; set; }
		public bool IsRequired { get; set; }
		public bool ForceChildLeafBehavior { get; set; }
		public MFStructureReferenceType[] RestrictReferenceTypes { get; set; }
		public MFStructureReferenceType[] ChildRestrictReferenceTypes { get; set; }
	}

	/// <summary>The MFIdentifier names a value list (object type).</summary>
	public class MFValueListAttribute : Attribute
	{
		public bool AllowEmpty { get; set; }
		public bool Required { get; set; }
		public bool AllowObjTypes { get; set; }
		/// <summary>The member of the class that names the value list.</summary>
		public string RefMember { get; set; }
	}

	public class MFValueListItemAttribute : Attribute
	{
		public bool AllowEmpty { get; set; }
		public MFBuiltInValueList ValueList { get; set; }
	}

	public class MFViewAttribute : Attribute
	{
		public bool AllowEmpty { get; set; }
	}

	public class MFObjectAttribute : Attribute
	{
	}

	public enum TypedValueSettingMode
	{
		None, Value, Fixed = Value, Dynamic, Translatable, ReadingOnly, ReadingAndWriting, PlaceholderFunctionProcessor, DateCalculator,
	}

	public class ValueSetterAttribute : JsonConfEditorAttribute
	{
		public string PropertyDefReferencePath { get; set; }
		public TypedValueSettingMode[] AllowedModes { get; set; }
		public MFStructureReferenceAttribute.MFStructureReferenceType[] RestrictReferenceTypes { get; set; }
		public GalreNixType[] Datatypes { get; set; }
	}

	/// <summary>The member's content is a file kept in named-value storage.</summary>
	public class NvsResourceEditorAttribute : JsonConfEditorAttribute
	{
		public string Namespace { get; }
		public MFNamedValueType NvsType { get; set; }
		public string NvsContentKey { get; set; }
		public string[] AllowedExtensions { get; set; }
		public int MaxSize { get; set; }
		public string Filters { get; set; }

		public NvsResourceEditorAttribute(string ns)
		{
			Namespace = ns;
		}
	}

	/// <summary>The member holds an object that the editor shows as an array.</summary>
	public class MapObjectToArrayAttribute : Attribute
	{
	}

	/// <summary>The options of the member's value come from a provider.</summary>
	public class ValueOptionsAttribute : Attribute
	{
		public Type Provider { get; }

		public ValueOptionsAttribute(Type provider)
		{
			Provider = provider;
		}
	}

	public interface IStableValueOptionsProvider
	{
		IEnumerable<ValueOption> GetOptions(IConfigurationRequestContext context);
	}

	public class ValueOption
	{
		public object Value { get; set; }
		public string Label { get; set; }
		public string HelpText { get; set; }
	}
}

namespace CyviRel.VAF.Configuration.DynamicList
{
	public class DynamicListSubscriberAttribute : Attribute
	{
		public string ListName { get; set; }
		public int RootAncestorOffset { get; set; }
	}

	public class DynamicListMemberAttribute : Attribute
	{
		public string ListName { get; set; }
		public int RootAncestorOffset { get; set; }
	}
}
