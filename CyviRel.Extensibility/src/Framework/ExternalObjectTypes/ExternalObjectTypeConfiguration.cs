using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyviRel.Extensibility.ExternalObjectTypes;

namespace CyviRel.Extensibility.Framework.ExternalObjectTypes
{
	/// <summary>
	/// The configuration of one connection of an external object type service: the object type it serves, how the
	/// source's columns map to the object type, and the service's own part.
	/// </summary>
	[DataContract]
	public class ExternalObjectTypeConfiguration
	{
		[DataMember(Name = "enabled")]
		public bool Enabled { get; set; } = true;

		[DataMember(Name = "displayName", EmitDefaultValue = false)]
		public string DisplayName { get; set; }

		[DataMember(Name = "declaration")]
		public ExternalObjectTypeDeclaration Declaration { get; set; } = new ExternalObjectTypeDeclaration();

		[DataMember(Name = "columnMapping", EmitDefaultValue = false)]
		public List<ColumnMapping> ColumnMapping { get; set; } = new List<ColumnMapping>();

		/// <summary>The connection only holds the object type's place: nothing is read from the source.</summary>
		[DataMember(Name = "placeholderOnly", EmitDefaultValue = false)]
		public bool PlaceholderOnly { get; set; }
	}

	/// <summary>A configuration whose service-specific part is a <typeparamref name="TCustomConfiguration"/>.</summary>
	[DataContract]
	public class ExternalObjectTypeConfiguration<TCustomConfiguration> : ExternalObjectTypeConfiguration
		where TCustomConfiguration : class, new()
	{
		[DataMember(Name = "customConfiguration", EmitDefaultValue = false)]
		public TCustomConfiguration CustomConfiguration { get; set; } = new TCustomConfiguration();
	}

	/// <summary>How a column of the source maps to the object type.</summary>
	[DataContract]
	public class ColumnMapping
	{
		[DataMember(Name = "sourceColumnName")]
		public string SourceColumnName { get; set; }

		[DataMember(Name = "sourceType")]
		public ColumnType SourceType { get; set; }

		[DataMember(Name = "mappingType")]
		public ColumnMappingType MappingType { get; set; }

		/// <summary>The property definition the column's values go to.</summary>
		[DataMember(Name = "targetPropertyDefId", EmitDefaultValue = false)]
		public int? TargetPropertyDefId { get; set; }

		/// <summary>A change of the object in the vault writes the column.</summary>
		[DataMember(Name = "update", EmitDefaultValue = false)]
		public bool Update { get; set; }

		/// <summary>An object created in the vault writes the column.</summary>
		[DataMember(Name = "insert", EmitDefaultValue = false)]
		public bool Insert { get; set; }
	}

	/// <summary>What a column is to the object type.</summary>
	public enum ColumnMappingType
	{
		Ignore = 0,
		ExternalID = 1,
		NameOrTitle = 2,
		PropertyValue = 3,
		Mapped = 4,
		Concat = 5,
		Script = 6,
	}

	/// <summary>The configuration member is used only when the source is refreshed in batches.</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class BatchedRefreshCapabilityAttribute : Attribute
	{
	}
}
