/*
 * Drives the metadata card configuration through CoVaultSettingsManager on an in-memory
 * SettingsVault. Each update writes values into the legacy or new named-value namespace and then
 * sends the manager's update notification. The tests then read the stored keys back to see what
 * the manager synced. They cover conversion between the v1 document, which keys rules by GUID and
 * holds filter and behavior as JSON strings, and the v2 document with its Rules array. They also
 * cover the domain node's commands reached through Request, and the export and import of rules for
 * replication.
 */
using CyviRelAPI;
using ElraNor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using Xunit;
using Nvs = global::ElraNor.MetadataCard.MdccOperations.Nvs;

namespace Backend.Tests.ElraNor
{
	/// <summary>The metadata card configuration through CoVaultSettingsManager: its domain node, the sync of its v1 and v2 namespaces, rules for replication.</summary>
	public class MetadataCardTests
	{
		/// <summary>
		/// The GUID of Ver1's only top-level rule; the tests look it up under rules in documents
		/// converted back to v1 and compare it with the exported GUID.
		/// </summary>
		private const string Guid = "4F1D3C2B-1111-2222-3333-444455556666";

		/// <summary>A v1 configuration: a rule on documents whose customer (lookup 100) is 7, making the property required, with a tooltip, a set value and a sub-rule.</summary>
		private const string Ver1 = @"{ ""version"": ""1.0"", ""rules"": { """ + Guid + @""": { ""name"": ""Customers"",
			""filter"": ""{\""ObjectType\"":[\""0\""],\""Properties\"":{\""100\"":{\""Value\"":\""7\""}}}"",
			""behavior"": ""{\""Properties\"":{\""100\"":{\""Tooltip\"":\""Who ordered\"",\""Priority\"":10,\""SetValue\"":\""7\"",\""IsRequired\"":true}}}"",
			""rules"": { ""sub"": { ""name"": ""Sub"", ""filter"": ""{\""Class\"":[\""1\""]}"", ""behavior"": ""{\""Properties\"":{\""0\"":{\""IsHidden\"":true}}}"", ""priority"": 1000 } },
			""priority"": 1000 } } }";

		/// <summary>
		/// xUnit builds a new class instance for each test, so every test starts from an empty
		/// vault.
		/// </summary>
		private readonly SettingsVault vault = new SettingsVault();

		/// <summary>
		/// Wraps one name and value in a NamedValues, the shape that both the storage call and the
		/// notification take.
		/// </summary>
		private static NamedValues Values(string name, string value)
		{
			var values = new NamedValuesClass();
			values[name] = value;
			return values;
		}

		/// <summary>Stores the values as the server does, then notifies the manager of the change.</summary>
		private void Update(SettingsVault target, MdccNamespace ns, string name, string value)
		{
			// Legacy maps to the old namespace location and New to the new one; only each
			// location's type and namespace are used here.
			var location = ns == MdccNamespace.Legacy ? Nvs.OldNs : Nvs.NewNs;
			target.Session.NamedValueStorageOperations.SetNamedValues(location.Type, location.Namespace, Values(name, value));
			// The notification comes after the write and carries the same values, with user 1, the
			// vault administrator, as the acting user.
			target.Manager.NotifyMetadataCardConfigurationNamespaceUpdatedEx(target.Session, 1, ResolveLoginAccount.StartingFromVault, location.Namespace, Values(name, value));
		}

		private enum MdccNamespace { Legacy, New }

		/// <summary>
		/// Reads the value under the key's name in the key's type and namespace; the as cast gives
		/// null for a value that is not a string.
		/// </summary>
		private static string Read(SettingsVault target, CyviRel.VAF.Configuration.Nvs.NvsKey key) =>
			target.Session.NamedValueStorageOperations.GetNamedValues(key.Type, key.Namespace)[key.Name] as string;

		[Fact]
		public void NamespacesAreKeptInSyncBothWays()
		{
			// A legacy primary update is converted to v2: the rule shows up as Rules[0], the same
			// v2 document is stored under the old and new v2 keys, and the converter action key
			// records its cause.
			Update(vault, MdccNamespace.Legacy, "primary", Ver1);
			var ver2 = JObject.Parse(Read(vault, Nvs.NewVer2Key));
			Assert.Equal("Customers", (string)ver2["Rules"][0]["Name"]);
			Assert.Equal(ver2.ToString(), JObject.Parse(Read(vault, Nvs.OldVer2Key)).ToString());
			Assert.Contains("from updated legacy primary", Read(vault, Nvs.NewConverterActionKey));

			// Renaming the rule in v2 and writing the new default flows back into the legacy
			// primary, where the rule is still found by its GUID.
			ver2["Rules"][0]["Name"] = "Clients";
			Update(vault, MdccNamespace.New, "default", ver2.ToString());
			var primary = JObject.Parse(Read(vault, Nvs.OldPrimaryKey));
			Assert.Equal("Clients", (string)primary["rules"][Guid]["name"]);
			Assert.Contains("v2 updated directly", Read(vault, Nvs.OldConverterActionKey));

			// A cleared configuration is refused; clearing the legacy primary clears v2.
			Assert.ThrowsAny<System.Exception>(() => Update(vault, MdccNamespace.New, "default", ""));
			Update(vault, MdccNamespace.Legacy, "primary", "");
			Assert.Equal("", Read(vault, Nvs.NewVer2Key));
		}

		[Fact]
		public void Ver1ToVer2AndBackKeepsTheRules()
		{
			Update(vault, MdccNamespace.Legacy, "primary", Ver1);
			// GetConfiguration returns v2 as text; Ver1's nested sub rule becomes SubRules[0] of
			// its parent.
			var ver2 = vault.Request(1, "MetadataCard", "GetConfiguration");
			var rule = JObject.Parse(ver2)["Rules"][0];
			Assert.Equal("Sub", (string)rule["SubRules"][0]["Name"]);

			// Saving that v2 text unchanged must reproduce Ver1 after both are normalized, so the
			// round trip loses no rule, filter or behavior.
			vault.Request(1, "MetadataCard", "SaveConfiguration", ver2);
			var expected = Normalized(Ver1);
			Assert.Equal(expected, Normalized(Read(vault, Nvs.OldPrimaryKey)));
		}

		/// <summary>A v1 configuration with its double-serialized filters and behaviors parsed, so that equal rules compare equal.</summary>
		private static string Normalized(string ver1)
		{
			var json = JObject.Parse(ver1);
			// ToList collects the matches before any value is replaced, so the loop does not walk
			// a tree it is changing. Only string values are parsed; for example, the text
			// {\"Class\":[\"1\"]} becomes the object {"Class":["1"]}.
			foreach (var text in json.Descendants().OfType<JProperty>().Where(p => (p.Name == "filter" || p.Name == "behavior") && p.Value.Type == JTokenType.String).ToList())
				text.Value = JObject.Parse((string)text.Value);
			// Formatting.None drops whitespace, so the same JSON laid out differently compares
			// equal.
			return json.ToString(Formatting.None);
		}

		[Fact]
		public void DomainNodeLoadsSavesValidatesAndImportsRules()
		{
			Update(vault, MdccNamespace.Legacy, "primary", Ver1);
			// Validate returns an array of findings, and the valid Ver1 gives none.
			Assert.Empty(JArray.Parse(vault.Request(1, "MetadataCard", "Validate")));
			Assert.NotNull(JObject.Parse(vault.Request(1, "MetadataCard", "GetConfigurationSchema")).SelectToken("properties.Rules.items.properties.Filter"));

			var commands = JArray.Parse(vault.Request(1, "MetadataCard", "GetCommands")).Select(c => (string)c["ID"]);
			// Both the command IDs and their order are asserted.
			Assert.Equal(new[] { "Diff2", "Diff1", "ImportRuleV1" }, commands);
			var diff = JObject.Parse(vault.Request(1, "MetadataCard", "Diff1"));
			Assert.Contains("Server Downgraded", (string)diff["Directives"][0]["Content"]);

			// Importing a v1 rule asks for a file, whose upload comes back through the same extension method.
			var prompt = JObject.Parse(vault.Request(1, "MetadataCard", "ImportRuleV1"))["Directives"][0];
			Assert.Equal("PromptUploadFile", (string)prompt["Type"]);
			// The prompt names the extension method and leading parameters for the upload; the
			// test appends a file name and file content to them and sends the result as the whole
			// request.
			var write = prompt["Target"]["Source"]["Write"];
			Assert.Equal(SettingsVault.Method, (string)write["Method"]);
			var upload = write["Params"].Select(p => (string)p).Concat(new[] { "11111111-2222-3333-4444-555555555555.json",
				@"{ ""name"": ""Imported"", ""filter"": ""{\""ObjectType\"":[\""0\""]}"", ""behavior"": ""{}"" }" }).ToArray();
			var loaded = JObject.Parse(vault.Request(1, upload))["Directives"];
			// Directive 0 carries the new configuration as a string and directive 1 the message;
			// the imported rule comes after Customers.
			var configuration = JObject.Parse((string)loaded[0]["Configuration"]);
			Assert.Equal(new[] { "Customers", "Imported" }, configuration["Rules"].Select(r => (string)r["Name"]));
			Assert.StartsWith("Added Metadata card configuration rule Imported.", (string)loaded[1]["Message"]);

			// Saving (as an administrator only) writes both namespaces.
			Assert.ThrowsAny<System.Exception>(() => vault.Request(3, "MetadataCard", "SaveConfiguration", configuration.ToString()));
			vault.Request(1, "MetadataCard", "SaveConfiguration", configuration.ToString());
			Assert.Contains("Imported", Read(vault, Nvs.OldPrimaryKey));
			Assert.Contains("Imported", Read(vault, Nvs.NewVer2Key));
		}

		[Fact]
		public void ARuleImportedIntoAVaultWithoutAConfigurationIsItsFirst()
		{
			// With nothing stored, the import prompt comes at once, and the upload yields a
			// configuration holding only the imported rule.
			var write = JObject.Parse(vault.Request(1, "MetadataCard", "ImportRuleV1"))["Directives"][0]["Target"]["Source"]["Write"];
			var upload = write["Params"].Select(p => (string)p).Concat(new[] { "rule.json", @"{ ""name"": ""First"", ""filter"": ""{}"", ""behavior"": ""{}"" }" }).ToArray();
			var configuration = JObject.Parse((string)JObject.Parse(vault.Request(1, upload))["Directives"][0]["Configuration"]);
			Assert.Equal("First", (string)configuration["Rules"].Single()["Name"]);
		}

		[Fact]
		public void RulesAreExportedAndImportedForReplication()
		{
			Update(vault, MdccNamespace.Legacy, "primary", Ver1);
			// The manager fills four collections under the same keys: the GUID, name, v1 text and
			// v2 text of each rule.
			NamedValues guids = new NamedValuesClass(), names = new NamedValuesClass(), rules = new NamedValuesClass(), rules2 = new NamedValuesClass();
			vault.Manager.GetMetadataCardConfigurationRules(vault.Session, guids, names, rules, rules2);
			// Single also asserts that exactly one entry was exported; the sub rule gets no entry
			// of its own.
			var key = guids.Names.Single();
			Assert.Equal(Guid, guids[key]);
			Assert.Equal("Customers", names[key]);

			// Into another vault: one rule as v1.1, the same again as v1.0 under another GUID.
			var other = new SettingsVault();
			NamedValues versions = new NamedValuesClass(), imported = new NamedValuesClass(), importedGuids = new NamedValuesClass();
			// Entry a sends the v2 text marked 1.1, and entry b the v1 text marked 1.0 under a
			// GUID that differs in its first digit, so both are kept as separate rules.
			importedGuids["a"] = guids[key]; imported["a"] = rules2[key]; versions["a"] = "1.1";
			importedGuids["b"] = "5F1D3C2B-1111-2222-3333-444455556666"; imported["b"] = rules[key]; versions["b"] = "1.0";
			other.Manager.SetAllMetadataCardConfigurationRules(other.Session, importedGuids, imported, versions);
			var ver2 = JObject.Parse(Read(other, Nvs.NewVer2Key));
			Assert.Equal(new[] { "Customers", "Customers" }, ver2["Rules"].Select(r => (string)r["Name"]));
			// The 1.1 text is stored as given, as the first v2 rule.
			Assert.Equal(JObject.Parse(rules2[key] as string).ToString(), ver2["Rules"][0].ToString());
			Assert.Equal(2, JObject.Parse(Read(other, Nvs.OldPrimaryKey))["rules"].Count());

			// Changing a's version to 2.0 makes the whole import fail with NotSupportedException.
			versions["a"] = "2.0";
			Assert.Throws<System.NotSupportedException>(() => other.Manager.SetAllMetadataCardConfigurationRules(other.Session, importedGuids, imported, versions));
		}
	}
}
