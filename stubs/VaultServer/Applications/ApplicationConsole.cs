// Stand-in for the vault server (see README): the command line through which a user drives a hosted vault
// application. Commands are read one a line; each change of an object fires the vault events the
// application's handlers are registered for.
using CyviRel.VAF.Configuration.Domain.ClientDirective;
using CyviRelAPI;
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace VaultServer.Applications
{
	using Vault = CyviRelAPI.Vault;

	public class ApplicationConsole
	{
		public const string Usage =
@"Usage: VaultServer --app=<application.dll> [--config=<configuration.json>] [gRPC side's arguments]
Commands, one a line from standard input:
  objtype <name> [alias]                     add an object type
  class <objtype> <name> [alias]             add a class of an object type
  propdef <name> <datatype> [alias]          add a property definition (datatype: Text, Integer, Boolean, Lookup, ...)
  create <objtype> [<propdef>=<value> ...]   create an object
  set <objtype> <id> <propdef>=<value> ...   check out, set the values and check in an object
  show <objtype> <id>                        show an object's latest version
  config <configuration.json>                save a new configuration of the application
  commands | run <command> | dashboard | quit";

		private readonly VaultStore store;
		private readonly VaultApplicationHost host;
		private readonly TextWriter output;

		public ApplicationConsole(VaultStore store, string assemblyPath, string configurationPath, TextWriter output)
		{
			this.store = store;
			this.output = output;
			host = new VaultApplicationHost(store, assemblyPath, configurationPath == null ? null : File.ReadAllText(configurationPath));
			output.WriteLine($"Started {host.Application.GetType().FullName} on the in-memory vault.");
		}

		public static int Run(string[] args, VaultStore store, TextReader input, TextWriter output)
		{
			string app = args.FirstOrDefault(a => a.StartsWith("--app="))?.Substring(6);
			string config = args.FirstOrDefault(a => a.StartsWith("--config="))?.Substring(9);
			if (string.IsNullOrEmpty(app))
			{
				output.WriteLine(Usage);
				return 2;
			}
			var console = new ApplicationConsole(store, app, config, output);
			for (string line; (line = input.ReadLine()) != null && line.Trim() != "quit";)
				console.Execute(line);
			return 0;
		}

		/// <summary>Runs one command line; an error is printed and the console goes on.</summary>
		public void Execute(string line)
		{
			var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return;
			try
			{
				Execute(words[0], words.Skip(1).ToArray());
			}
			catch (Exception ex)
			{
				output.WriteLine($"error: {ex.GetBaseException().Message.Split('\n')[0]}");
			}
		}

		private void Execute(string command, string[] args)
		{
			var vault = host.Vault;
			switch (command)
			{
				case "objtype":
					int typeId = store.NextID(store.ObjectTypes);
					store.ObjectTypes[typeId] = new ObjType { ID = typeId, NameSingular = args[0] };
					AddAlias(store.ObjectTypeAliases, args, 1, typeId);
					output.WriteLine($"Object type {typeId} {args[0]}");
					break;
				case "class":
					int classId = store.NextID(store.Classes);
					store.Classes[classId] = new ObjectClassAdmin { ID = classId, ObjectType = ObjectType(args[0]), Name = args[1] };
					AddAlias(store.ClassAliases, args, 2, classId);
					output.WriteLine($"Class {classId} {args[1]}");
					break;
				case "propdef":
					int propId = store.NextID(store.PropertyDefs);
					var dataType = (GalreNixType)Enum.Parse(typeof(GalreNixType), "MFDatatype" + args[1], true);
					store.PropertyDefs[propId] = new PropertyDef { ID = propId, Name = args[0], DataType = dataType };
					AddAlias(store.PropertyDefAliases, args, 2, propId);
					output.WriteLine($"Property definition {propId} {args[0]}");
					break;
				case "create":
					Show(vault.ObjectOperations.CreateNewObject(ObjectType(args[0]), Values(args.Skip(1))));
					break;
				case "set":
					var objID = new ObjID { Type = ObjectType(args[0]), ID = int.Parse(args[1], CultureInfo.InvariantCulture) };
					var checkedOut = vault.ObjectOperations.CheckOut(objID);
					vault.ObjectPropertyOperations.SetProperties(checkedOut.ObjVer, Values(args.Skip(2)));
					vault.ObjectOperations.CheckIn(checkedOut.ObjVer);
					Show(vault.ObjectOperations.GetLatestObjectVersionAndProperties(objID, true));
					break;
				case "show":
					Show(vault.ObjectOperations.GetLatestObjectVersionAndProperties(
						new ObjID { Type = ObjectType(args[0]), ID = int.Parse(args[1], CultureInfo.InvariantCulture) }, true));
					break;
				case "config":
					host.UpdateConfiguration(File.ReadAllText(args[0]));
					output.WriteLine("Configuration saved.");
					break;
				case "commands":
					foreach (var c in host.GetCommands())
						output.WriteLine(c.DisplayName == null ? c.ID : $"{c.ID} ({c.DisplayName})");
					break;
				case "run":
					foreach (var directive in host.RunCommand(args[0]))
						output.WriteLine(directive is ShowMessage message ? message.Message : directive.GetType().Name);
					break;
				case "dashboard":
					output.WriteLine(host.GetDashboard());
					break;
				default:
					output.WriteLine(Usage);
					break;
			}
		}

		private static void AddAlias(System.Collections.Generic.Dictionary<string, int> aliases, string[] args, int index, int id)
		{
			if (args.Length > index)
				aliases[args[index]] = id;
		}

		private int ObjectType(string idOrAlias) =>
			int.TryParse(idOrAlias, NumberStyles.Integer, CultureInfo.InvariantCulture, out var id) ? id
			: host.Vault.ObjectTypeOperations.GetObjectTypeIDByAlias(idOrAlias);

		/// <summary>Reads <c>propdef=value</c> pairs, the property definition by ID or alias, the value as its data type.</summary>
		private PropertyValues Values(System.Collections.Generic.IEnumerable<string> pairs)
		{
			var values = new PropertyValuesClass();
			foreach (var pair in pairs)
			{
				var parts = pair.Split(new[] { '=' }, 2);
				int propId = int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out var id) ? id
					: host.Vault.PropertyDefOperations.GetPropertyDefIDByAlias(parts[0]);
				var dataType = host.Vault.PropertyDefOperations.GetPropertyDef(propId).DataType;
				object value;
				switch (dataType)
				{
					case GalreNixType.MFDatatypeInteger: case GalreNixType.MFDatatypeLookup: value = int.Parse(parts[1], CultureInfo.InvariantCulture); break;
					case GalreNixType.MFDatatypeInteger64: value = long.Parse(parts[1], CultureInfo.InvariantCulture); break;
					case GalreNixType.MFDatatypeFloating: value = double.Parse(parts[1], CultureInfo.InvariantCulture); break;
					case GalreNixType.MFDatatypeBoolean: value = bool.Parse(parts[1]); break;
					case GalreNixType.MFDatatypeDate: case GalreNixType.MFDatatypeTimestamp: value = DateTime.Parse(parts[1], CultureInfo.InvariantCulture); break;
					default: value = parts[1]; break;
				}
				var propertyValue = new PropertyValueClass { PropertyDef = propId };
				propertyValue.TypedValue.SetValue(dataType, value);
				values.Add(-1, propertyValue);
			}
			return values;
		}

		private void Show(ObjectVersionAndProperties version)
		{
			var data = version.VersionData;
			output.WriteLine($"Object {data.ObjVer.Type}-{data.ObjVer.ID} version {data.ObjVer.Version}{(data.ObjectCheckedOut ? " (checked out)" : "")}");
			foreach (var value in version.Properties)
			{
				var name = host.Vault.Store.PropertyDefs.TryGetValue(value.PropertyDef, out var def) ? def.Name : "";
				output.WriteLine($"  {value.PropertyDef} {name}: {value.TypedValue.DisplayValue}");
			}
		}
	}
}
