// Stand-in for the vault server's COM API (see README): property values that carry metadata (who set a value and
// why). The in-memory vault stores the values; their metadata is kept by the callers.
namespace CyviRelAPI
{
	public enum MFPropertySetByType
	{
		MFOwnerPropSet_None = 0,
		MFOwnerPropSet_OverridesForcedSetByAppPropsOnly = 1
	}

	[System.Serializable]
	public class TypedValueMetadata
	{
		public MFPropertySetByType SetByType { get; set; }
		public string Reason { get; set; }
	}

	[System.Serializable]
	public class LookupWithMetadata : Lookup
	{
		public TypedValueMetadata Metadata { get; set; }
	}

	[System.Serializable]
	public class PropertyValueWithMetadata
	{
		public PropertyValueWithMetadata()
		{
		}

		public PropertyValueWithMetadata(PropertyValue value, TypedValueMetadata metadata)
		{
			PropertyDef = value.PropertyDef;
			Value.SetValue(value.Value.DataType, value.Value.Value);
			Metadata = metadata;
		}

		public int PropertyDef { get; set; }
		public TypedValue Value { get; } = new TypedValue();
		public TypedValueMetadata Metadata { get; set; }

		/// <summary>The value without its metadata.</summary>
		public PropertyValue ToPropertyValue()
		{
			var value = new PropertyValue { PropertyDef = PropertyDef };
			value.Value.SetValue(Value.DataType, Value.Value);
			return value;
		}
	}

	public class PropertyValueWithMetadataArray : VaultCollection<PropertyValueWithMetadata>
	{
		public PropertyValueWithMetadata SearchForPropertyEx(int propertyDef, bool includeHidden) => items.Find(p => p.PropertyDef == propertyDef);
	}

	/// <summary>A version written with values that carry metadata: the version and those values.</summary>
	[System.Serializable]
	public class ObjectVersionAndPropertiesWithMetadata
	{
		public ObjectVersionAndProperties ObjectVersionAndProperties { get; set; }
		public PropertyValueWithMetadataArray Properties { get; set; }
		public ObjVer ObjVer => ObjectVersionAndProperties?.ObjVer;
	}

	public partial class PropertyValues
	{
		public PropertyValue SearchForPropertyEx(int propertyDef, bool includeHidden) => Find(propertyDef);
	}
}
