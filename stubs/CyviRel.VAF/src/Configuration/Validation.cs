// Stand-in for the vault application framework (see README): validation of a configuration against the vault's
// structure: identifiers that name no property definition, object type or class, required values left empty,
// property definitions of a data type the member does not allow.
using CyviRelAPI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using CyviRel.VAF.Configuration.JsonEditor;

namespace CyviRel.VAF.Configuration
{
	public enum ValidationFindingType
	{
		Info, Warning, Error, Exception, Critical,
		/// <summary>A fact the check found (shown like an info).</summary>
		Finding,
		Hint,
		/// <summary>An error that keeps the configuration from being used at all.</summary>
		Blocker,
	}

	public class ValidationFinding
	{
		public ValidationFindingType Type { get; }
		/// <summary>Where in the configuration the finding is.</summary>
		public string Path { get; }
		public string Title { get; }
		public string Category { get; }
		public string Message { get; }

		public ValidationFinding(ValidationFindingType type, string path, string message)
		{
			Type = type;
			Path = path;
			Message = message;
		}

		public ValidationFinding(ValidationFindingType type, string path, string title, string category, string message)
			: this(type, path, message)
		{
			Title = title;
			Category = category;
		}

		/// <param name="data">What the finding is about, for the caller; not shown.</param>
		public ValidationFinding(ValidationFindingType type, string path, string title, string category, string message, object data)
			: this(type, path, title, category, message)
		{
		}

		public static ValidationFinding FromException(Exception exception, string path) =>
			new ValidationFinding(ValidationFindingType.Exception, path, exception.Message + "\n\n" + exception.StackTrace);

		/// <summary>The finding's text (its message).</summary>
		public string Description => Message;
	}

	/// <summary>The findings of a validation.</summary>
	public class ValidationResultForValidation
	{
		public List<ValidationFinding> Findings { get; } = new List<ValidationFinding>();

		public IEnumerable<ValidationFinding> GetAsValidationFindings(bool includeInfo = true) =>
			Findings.Where(f => includeInfo || f.Type != ValidationFindingType.Info).ToList();
	}

	public class MetadataStructureValidator
	{
		/// <summary>
		/// Checks the item and everything in it; a finding's path is the members' names from <paramref name="path"/>.
		/// At most <paramref name="maxValidationsPerType"/> findings of one type are kept (0: no limit).
		/// </summary>
		public void ValidateItem(Vault vault, string path, object item, ValidationResultForValidation result, ResourceManager resourceManager = null, object options = null, int maxValidationsPerType = 0)
		{
			var findings = new List<ValidationFinding>();
			Validate(vault, path, item, findings, new HashSet<object>());
			foreach (var group in findings.GroupBy(f => f.Type))
				result.Findings.AddRange(maxValidationsPerType > 0 ? group.Take(maxValidationsPerType) : group);
		}

		private void Validate(Vault vault, string path, object item, List<ValidationFinding> findings, HashSet<object> seen)
		{
			if (item == null || item is string || item.GetType().IsPrimitive || item.GetType().IsEnum || item is MFIdentifier || !seen.Add(item))
				return;
			if (item is IEnumerable items)
			{
				int index = 0;
				foreach (var child in items)
					Validate(vault, $"{path}[{index++}]", child, findings, seen);
				return;
			}
			foreach (var (name, member) in SchemaGenerator.DataMembers(item.GetType()))
			{
				object value = member is PropertyInfo p ? (p.GetIndexParameters().Length == 0 ? p.GetValue(item) : null) : ((FieldInfo)member).GetValue(item);
				string memberPath = path + "." + name;
				bool required = member.GetCustomAttribute<JsonConfEditorAttribute>(true)?.IsRequired == true
					|| member.GetCustomAttribute<MFPropertyDefAttribute>(true)?.Required == true
					|| member.GetCustomAttribute<MFObjTypeAttribute>(true)?.Required == true
					|| member.GetCustomAttribute<MFClassAttribute>(true)?.Required == true;
				if (value is MFIdentifier identifier)
					ValidateIdentifier(vault, memberPath, member, identifier, required, findings);
				else if (value is IEnumerable<MFIdentifier> identifiers)
				{
					int index = 0;
					foreach (var id in identifiers)
						ValidateIdentifier(vault, $"{memberPath}[{index++}]", member, id, false, findings);
				}
				else if (value == null && required)
					findings.Add(new ValidationFinding(ValidationFindingType.Error, memberPath, $"{memberPath} is required."));
				else
					Validate(vault, memberPath, value, findings, seen);
			}
		}

		private static void ValidateIdentifier(Vault vault, string path, MemberInfo member, MFIdentifier identifier, bool required, List<ValidationFinding> findings)
		{
			var propertyDef = member.GetCustomAttribute<MFPropertyDefAttribute>(true);
			var objType = member.GetCustomAttribute<MFObjTypeAttribute>(true);
			var objectClass = member.GetCustomAttribute<MFClassAttribute>(true);
			var type = propertyDef != null ? typeof(PropertyDef) : objType != null ? typeof(ObjType) : objectClass != null ? typeof(ObjectClassAdmin) : null;
			if (identifier == null || identifier.IsEmpty)
			{
				bool allowEmpty = propertyDef?.AllowEmpty ?? objType?.AllowEmpty ?? objectClass?.AllowEmpty ?? true;
				if (required && !allowEmpty)
					findings.Add(new ValidationFinding(ValidationFindingType.Error, path, $"{path} is required."));
				return;
			}
			if (type == null)
				return;
			if (!identifier.Resolve(vault, type).IsResolved)
			{
				findings.Add(new ValidationFinding(ValidationFindingType.Error, path, $"'{identifier}' names no {type.Name} in the vault."));
				return;
			}
			if (propertyDef?.Datatypes != null && !propertyDef.Datatypes.Contains(vault.PropertyDefOperations.GetPropertyDef(identifier.ID).DataType))
				findings.Add(new ValidationFinding(ValidationFindingType.Error, path, $"The property definition '{identifier}' is of a data type that is not allowed here."));
		}
	}
}
