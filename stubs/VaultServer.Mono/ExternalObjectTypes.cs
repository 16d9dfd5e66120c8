// Stand-in for the vault server (see README): what the server does with an external object type whose connection
// points at a service of the connector host's external object type host: it keeps the type's configuration in
// named-value storage under the domain the service names, refreshes the type's items (all, then the delta since the
// last refresh, less the deleted ones) and sends the vault side's inserts, updates and deletes to the source.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VaultServer.Mono
{
	public sealed class ExternalObjectTypeServer
	{
		private readonly ApplicationServer server;
		private DateTime? lastRefreshUtc;

		/// <param name="connectionString">The object type's connection string: "{service GUID};Config=instance".</param>
		/// <param name="configuration">The connection's configuration (JSON), as the admin tool saves it.</param>
		public ExternalObjectTypeServer(ApplicationServer server, int objectTypeId, string name, string connectionString, string configuration)
		{
			this.server = server;
			this.ObjectTypeId = objectTypeId;
			this.ConnectionString = connectionString;
			this.Configuration = JObject.Parse(configuration);
			server.Store.ObjectTypes[objectTypeId] = new ObjType { ID = objectTypeId, NameSingular = name, ConnectionString = connectionString };
		}

		/// <summary>"--eot=id,name,connection string" with "--eot-config=file"; null without them.</summary>
		public static ExternalObjectTypeServer FromArguments(ApplicationServer server, string[] args)
		{
			string Arg(string name) => args.FirstOrDefault(a => a.StartsWith("--" + name + "="))?.Substring(name.Length + 3);
			var eot = Arg("eot")?.Split(new[] { ',' }, 3);
			if (eot == null || eot.Length < 3)
				return null;
			return new ExternalObjectTypeServer(server, int.Parse(eot[0]), eot[1], eot[2], File.ReadAllText(Arg("eot-config")));
		}

		public int ObjectTypeId { get; }
		public string ConnectionString { get; }
		public JObject Configuration { get; }
		/// <summary>The object type's items by external ID: each column's value by column name.</summary>
		public Dictionary<string, Dictionary<string, object>> Items { get; } = new Dictionary<string, Dictionary<string, object>>();

		private ExternalObjectTypeDS DataSource => this.server.Host.ExternalObjectTypeHost.GetExternalObjectTypeDS(this.ObjectTypeId, this.ConnectionString);
		private Guid ApplicationGuid => this.DataSource.ApplicationContext.Guid;
		private string Instance => this.DomainId.Substring(this.DomainId.LastIndexOf('.') + 1);

		private string DomainId
		{
			get
			{
				this.server.Host.ExternalObjectTypeHost.GetPluginConnectionInfo(this.DataSource.ServiceGuid, this.ObjectTypeId, out var domainId, out _);
				return domainId;
			}
		}

		/// <summary>Saves the configuration where the service reads it: the named values of its domain.</summary>
		public void SaveConfiguration()
		{
			var values = new NamedValuesClass();
			values["configuration"] = this.Configuration.ToString();
			this.server.Vault.NamedValueStorageOperations.SetNamedValues(MFNamedValueType.MFSystemAdminConfiguration, this.DomainId, values);
		}

		private string ColumnOf(string mappingType) =>
			this.Configuration["columnMapping"]?.FirstOrDefault(m => (string)m["mappingType"] == mappingType)?.Value<string>("sourceColumnName");

		private IEnumerable<string> ColumnsWith(string flag) =>
			this.Configuration["columnMapping"]?.Where(m => m.Value<bool?>(flag) == true).Select(m => m.Value<string>("sourceColumnName")) ?? new string[0];

		/// <summary>Reads the items: all of them, or (delta) those changed since the last refresh, less the deleted.</summary>
		public IEnumerable<string> Refresh(bool delta)
		{
			var started = DateTime.UtcNow;
			var connection = this.DataSource.OpenExternalConnection(this.DataSource.ServiceGuid, this.ConnectionString);
			var lines = new List<string>();
			try
			{
				var columns = connection.GetAvailableColumnsList();
				var ordinals = columns.Select(c => c.Ordinal).ToArray();
				var extId = columns.First(c => c.Name == this.ColumnOf("ExternalID")).Ordinal;
				var name = columns.FirstOrDefault(c => c.Name == this.ColumnOf("NameOrTitle"))?.Ordinal ?? extId;
				connection.SetColumnsToRetrieve(ordinals);
				connection.PrepareForDataRetrieval();
				var since = delta ? this.lastRefreshUtc : null;
				connection.SetTimestampRangeToRetrieve(since.HasValue, since ?? DateTime.MinValue, false, DateTime.MinValue);
				var partial = connection.IsPartialResultSet();
				if (!partial)
					this.Items.Clear();
				for (var more = connection.MoveFirst(); more; more = connection.MoveNext())
				{
					connection.GetCurrentItemExtIdAndName(extId, name, out var id, out var title);
					var values = connection.GetCurrentItemValues(ordinals);
					this.Items[id] = columns.Select((c, i) => (c.Name, Value: values[i])).ToDictionary(v => v.Name, v => v.Value);
					lines.Add($"item {id} {title}: {JsonConvert.SerializeObject(this.Items[id])}");
				}
				if (partial)
					foreach (var id in connection.GetDeletedItems(out _))
						if (this.Items.Remove(id))
							lines.Add($"deleted {id}");
				connection.CompletedDataRetrieval();
				this.lastRefreshUtc = started;
			}
			finally
			{
				connection.CloseExternalConnection();
			}
			lines.Add($"{lines.Count(l => l.StartsWith("item "))} item(s) read, {this.Items.Count} in the object type");
			return lines;
		}

		/// <summary>A new object of the type, with its values by column name: the source's new ID.</summary>
		public string Insert(JObject values)
		{
			var connection = this.DataSource.OpenExternalConnection(this.DataSource.ServiceGuid, this.ConnectionString);
			try
			{
				var (definitions, columnValues) = this.ValuesOf(connection, this.ColumnsWith("insert"), values);
				var title = values.Value<string>(this.ColumnOf("NameOrTitle") ?? "");
				connection.InsertItem(definitions, columnValues, title, true);
				var id = connection.InsertItem(definitions, columnValues, title, false);
				// The new item as the vault keeps it: the values it was created with, by column name as a refresh reads them.
				if (id != null)
					this.Items[id] = connection.GetAvailableColumnsList().ToDictionary(c => c.Name, c => columnValues.FirstOrDefault(v => v.Ordinal == c.Ordinal)?.Value);
				return id;
			}
			finally
			{
				connection.CloseExternalConnection();
			}
		}

		/// <summary>A change of the object with the external ID: its new values by column name (the others stay as known).</summary>
		public void Update(string externalId, JObject values)
		{
			var connection = this.DataSource.OpenExternalConnection(this.DataSource.ServiceGuid, this.ConnectionString);
			try
			{
				this.Items.TryGetValue(externalId, out var item);
				var (definitions, columnValues) = this.ValuesOf(connection, this.ColumnsWith("update"), values, item);
				var previous = item != null
					? definitions.Select(d => new ColumnValue { Ordinal = d.Ordinal, Definition = d, Value = item[d.Name] }).ToList()
					: new List<ColumnValue>();
				connection.UpdateItem(externalId, definitions, columnValues, previous, true);
				connection.UpdateItem(externalId, definitions, columnValues, previous, false);
				if (item != null)
					columnValues.ForEach(v => item[v.Definition.Name] = v.Value);
			}
			finally
			{
				connection.CloseExternalConnection();
			}
		}

		/// <summary>Deletes the object with the external ID from the source.</summary>
		public void Delete(string externalId)
		{
			var connection = this.DataSource.OpenExternalConnection(this.DataSource.ServiceGuid, this.ConnectionString);
			try
			{
				var definition = connection.GetAvailableColumnsList().First(c => c.Name == this.ColumnOf("ExternalID"));
				var value = new ColumnValue { Ordinal = definition.Ordinal, Definition = definition, Value = externalId };
				connection.DeleteItem(value, true);
				connection.DeleteItem(value, false);
			}
			finally
			{
				connection.CloseExternalConnection();
			}
		}

		/// <summary>
		/// The columns written and their values, in the columns' order: those the input names, the others the item's
		/// known values (none for a new item).
		/// </summary>
		private (List<ColumnDefinition>, List<ColumnValue>) ValuesOf(ExternalObjectTypeConnection connection, IEnumerable<string> written, JObject values, Dictionary<string, object> known = null)
		{
			var definitions = connection.GetAvailableColumnsList().Where(c => written.Contains(c.Name)).ToList();
			var columnValues = definitions.Select(d => new ColumnValue { Ordinal = d.Ordinal, Definition = d,
				Value = values.ContainsKey(d.Name) ? (values[d.Name] as JValue)?.Value : known?[d.Name] }).ToList();
			return (definitions, columnValues);
		}

		/// <summary>An extension method of the object type's service for its instance (validation, preview).</summary>
		public string Call(string method, string input) =>
			this.server.ExecuteExtensionMethod(this.ApplicationGuid, this.DataSource.ServiceGuid.ToString(), this.Instance, method, input);

		/// <summary>
		/// The commands on standard input: "refresh", "delta", "insert {json}", "update id {json}", "delete id",
		/// "validate", "preview"; false for a line that is none of them.
		/// </summary>
		public bool TryRun(string line, TextWriter output)
		{
			var parts = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0)
				return false;
			try
			{
				switch (parts[0])
				{
					case "refresh":
					case "delta":
						foreach (var result in this.Refresh(parts[0] == "delta"))
							output.WriteLine(result);
						return true;
					case "insert":
						output.WriteLine("inserted " + this.Insert(JObject.Parse(line.Trim().Substring("insert".Length))));
						return true;
					case "update":
						this.Update(parts[1], JObject.Parse(parts[2]));
						output.WriteLine("updated " + parts[1]);
						return true;
					case "delete":
						this.Delete(parts[1]);
						output.WriteLine("deleted " + parts[1]);
						return true;
					case "validate":
						output.WriteLine(this.Call("ValidateConfiguration", ""));
						return true;
					case "preview":
						output.WriteLine(this.Call("PreviewRead", "{}"));
						return true;
					default:
						return false;
				}
			}
			catch (Exception ex)
			{
				output.WriteLine("error: " + ex);
				return true;
			}
		}
	}
}
