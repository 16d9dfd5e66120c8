// Stand-in for the vault server (see README): commands on standard input that fill its in-memory vault, as an
// administrator and users would, for the applications to work on: a property definition, a value list with
// items, a document with a file, and an object's properties shown.
using System;
using System.Linq;
using CyviRelAPI;

namespace VaultServer.Mono
{
	public static class VaultCommands
	{
		public const string Help =
			"propdef <id> <alias> <Text|Lookup:<value list id>>, valuelist <id> <name> <item,item,...>, document <class id> <title> <file title>, show <document id>";

		/// <summary>Runs the line where it is one of these commands (its answer written out); false for another line.</summary>
		public static bool TryRun(ApplicationServer server, string line)
		{
			var parts = line.Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length < 2)
				return false;
			var store = server.Store;
			var vault = server.Vault;
			switch (parts[0])
			{
				case "propdef" when parts.Length == 4:
					var id = int.Parse(parts[1]);
					var lookup = parts[3].StartsWith("Lookup:");
					lock (store.SyncRoot)
					{
						store.PropertyDefs[id] = new PropertyDef
						{
							ID = id,
							Name = parts[2],
							DataType = lookup ? GalreNixType.MFDatatypeLookup : GalreNixType.MFDatatypeText,
							ValueList = lookup ? int.Parse(parts[3].Substring(7)) : 0
						};
						store.PropertyDefAliases[parts[2]] = id;
					}
					Console.WriteLine($"property {id} ({parts[2]})");
					return true;
				case "valuelist" when parts.Length == 4:
					var list = int.Parse(parts[1]);
					lock (store.SyncRoot)
					{
						store.ObjectTypes[list] = new ObjType { ID = list, NameSingular = parts[2], NamePlural = parts[2], RealObjectType = false };
						var items = parts[3].Split(',');
						for (var i = 0; i < items.Length; i++)
							store.ValueListItems[(list, i + 1)] = new ValueListItem { ValueListID = list, ID = i + 1, Name = items[i] };
					}
					Console.WriteLine($"value list {list} ({parts[2]})");
					return true;
				case "document" when parts.Length == 4:
					var cls = int.Parse(parts[1]);
					lock (store.SyncRoot)
					{
						if (!store.ObjectTypes.ContainsKey(0))
							store.ObjectTypes[0] = new ObjType { ID = 0, NameSingular = "Document", NamePlural = "Documents" };
						if (!store.Classes.ContainsKey(cls))
							store.Classes[cls] = new ObjectClassAdmin { ID = cls, ObjectType = 0, Name = "Class " + cls };
						if (!store.PropertyDefs.ContainsKey(100))
							store.PropertyDefs[100] = new PropertyDef { ID = 100, Name = "Class", DataType = GalreNixType.MFDatatypeLookup };
					}
					var properties = new PropertyValues();
					var name = new PropertyValue { PropertyDef = 0 };
					name.Value.SetValue(GalreNixType.MFDatatypeText, parts[2]);
					properties.Add(-1, name);
					var classValue = new PropertyValue { PropertyDef = 100 };
					classValue.Value.SetValue(GalreNixType.MFDatatypeLookup, new Lookup { Item = cls });
					properties.Add(-1, classValue);
					var files = new SourceObjectFiles();
					files.Add(-1, new SourceObjectFile { Title = parts[3], Extension = "txt" });
					Console.WriteLine("document " + vault.ObjectOperations.CreateNewObjectEx(0, properties, files, true, true).ObjVer.ID);
					return true;
				case "show" when parts.Length == 2:
					var objID = new ObjID { Type = 0, ID = int.Parse(parts[1]) };
					foreach (var value in vault.ObjectOperations.GetLatestObjectVersionAndProperties(objID, true).Properties)
						Console.WriteLine($"{value.PropertyDef}: {value.Value.DisplayValue}{(value.Value.Value is Lookup l ? " (" + l.Item + ")" : "")}");
					return true;
				default:
					return false;
			}
		}
	}
}
