/*
 * Turns the configured asset lists into a cached, nested PropertyBag keyed first by asset kind and
 * then by asset name. Build fills six child bags. Object types, classes and property definitions
 * are fetched from the vault by resolved ID, filters and templates are stored as configured, and
 * searches are converted to API objects. Entries with blank names, null values or unresolved
 * identifiers are left out. The first call fixes the result, and later calls return it without
 * touching the vault.
 */
namespace VAF.ClearScriptV8.Conf
{
	using System.Collections.Generic;
	using CyviRelAPI;
	using Microsoft.ClearScript;
	using CyviRel.VAF.Configuration;
	using System.Runtime.Serialization;
	using VAF.ClearScriptV8.Conf.Assets;
	using System.Linq;

	[DataContract]
	public class ScriptAssets
	{
		[DataMember]
		public StructureAssets Structure { get; set; }

		[DataMember]
		[JsonConfEditor(ChildName = "Filter")]
		public List<FilterAsset> Filters { get; set; }

		[DataMember]
		[JsonConfEditor(ChildName = "Search")]
		public List<SearchAsset> Searches { get; set; }

		[DataMember]
		[JsonConfEditor(ChildName = "Template")]
		public List<TemplateAsset> Templates { get; set; }

		/// <summary>
		/// Result of the first Build call. It stays null until then and is never reset, so a later
		/// call with another vault or changed lists returns the same bag.
		/// </summary>
		private PropertyBag assets;
		public PropertyBag Build(Vault vault)
		{
			// Ensure only generating assets once
			if (assets is object)
				return assets;

			// PropertyBag(true) makes each bag read-only; entries are still added here through
			// SetPropertyNoCheck, which bypasses that check.
			var objTypes = new PropertyBag(true);
			var objClasses = new PropertyBag(true);
			var propDefs = new PropertyBag(true);
			var filters = new PropertyBag(true);
			var searches = new PropertyBag(true);
			var templates = new PropertyBag(true);

			// The child bags are attached before they are filled; because they are references,
			// entries added later show through assets.
			assets = new PropertyBag(true);
			assets.SetPropertyNoCheck("objType", objTypes);
			assets.SetPropertyNoCheck("objClass", objClasses);
			assets.SetPropertyNoCheck("propDef", propDefs);
			assets.SetPropertyNoCheck("filter", filters);
			assets.SetPropertyNoCheck("search", searches);
			assets.SetPropertyNoCheck("template", templates);

			// A null Structure or a null list yields no entries. Setting an existing key replaces
			// its value, so when two entries share a name, the last one wins.
			foreach (var objType in Structure?.ObjTypes ?? Enumerable.Empty<ObjTypeAsset>())
			{
				if (!string.IsNullOrWhiteSpace(objType.Name))
				{
					if (objType.ObjType?.IsResolved ?? false)
						objTypes.SetPropertyNoCheck(objType.Name, vault.ObjectTypeOperations.GetObjectType(objType.ObjType.ID));
				}

				// All classes go into one flat objClass bag whatever their type, so a class name
				// reused under another type overwrites the earlier class.
				foreach (var objClass in objType.Classes ?? Enumerable.Empty<ObjClassAsset>())
				{
					if (!string.IsNullOrWhiteSpace(objClass.Name))
					{
						if (objClass.ObjClass?.IsResolved ?? false)
							objClasses.SetPropertyNoCheck(objClass.Name, vault.ClassOperations.GetObjectClassAdmin(objClass.ObjClass.ID));
					}
				}
			}

			foreach (var prop in Structure?.Properties ?? Enumerable.Empty<PropertyDefAsset>())
			{
				if (!string.IsNullOrWhiteSpace(prop.Name))
				{
					if (prop.Property?.IsResolved ?? false)
						propDefs.SetPropertyNoCheck(prop.Name, vault.PropertyDefOperations.GetPropertyDef(prop.Property.ID));
				}
			}

			foreach (var filter in Filters ?? Enumerable.Empty<FilterAsset>())
			{
				// Filters keep the configured SearchConditionsJA object itself, with no vault
				// conversion.
				if (!string.IsNullOrWhiteSpace(filter.Name) && filter.Conditions is object)
					filters.SetPropertyNoCheck(filter.Name, filter.Conditions);
			}

			foreach (var search in Searches ?? Enumerable.Empty<SearchAsset>())
			{
				// Each search is converted through ToApiObject with the vault passed to Build.
				if (!string.IsNullOrWhiteSpace(search.Name) && search.Conditions is object)
					searches.SetPropertyNoCheck(search.Name, search.Conditions.ToApiObject(vault));
			}

			foreach (var template in Templates ?? Enumerable.Empty<TemplateAsset>())
			{
				// Only a null Template is skipped; an empty string is kept.
				if (!string.IsNullOrWhiteSpace(template.Name) && template.Template is object)
					templates.SetPropertyNoCheck(template.Name, template.Template);
			}

			return assets;
		}
	}

}
