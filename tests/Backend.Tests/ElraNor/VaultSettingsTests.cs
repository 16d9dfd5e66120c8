/*
 * Tests vault settings through SettingsVault's admin-tool requests and through the manager's
 * direct Get…Ex calls. A configuration saved in the tool's camelCase shape is split by target into
 * stored documents. The MFServer section goes to configuration and the client sections go to
 * client. GetConfiguration reads them back into the tool's shape. The tests check who may save,
 * the confirmation needed before the client is enabled, list-item GUIDs generated on load, and
 * validation findings. They also check schema members that depend on the chosen plugin and on the
 * licences taken into use.
 */
using CyviRelAPI;
using ElraNor;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using Xunit;

namespace Backend.Tests.ElraNor
{
	/// <summary>The vault settings through CoVaultSettingsManager, as the vault server calls it.</summary>
	public class VaultSettingsTests
	{
		/// <summary>
		/// xUnit builds a class instance for each test, so stored documents never carry over
		/// between tests.
		/// </summary>
		private readonly SettingsVault vault = new SettingsVault();

		/// <summary>
		/// Holds one hierarchy on lookup property 100, a view setting and a push connection string;
		/// each goes to a different stored place, which the first test checks.
		/// </summary>
		private const string Hierarchies = @"{ ""realObjectTypeHierarchies"": { ""hierarchies"": [
			{ ""hierarchyName"": ""Customer"", ""lookupProp"": 100, ""arrayElementGuid"": ""g-1"" } ] },
			""views"": { ""viewSharingExpirationDays"": 30 },
			""notifications"": { ""pushNotifications"": { ""azureNotificationHubConnectionString"": ""secret"" } } }";

		[Fact]
		public void SettingsAreSavedToTheirTargetsAndLoadedBack()
		{
			// The empty domain path with GetDomain lists both domain nodes in this order.
			var domains = JArray.Parse(vault.Request(1, "", "GetDomain"));
			Assert.Equal(new[] { "VaultSettings", "MetadataCard" }, domains.Select(d => (string)d["ID"]));

			// The system administrator saves; each member goes to its target's document.
			vault.Request(2, "VaultSettings", "SaveConfiguration", Hierarchies);
			// viewSharingExpirationDays is stored as MFServer.ViewSharingExpirationDays in
			// configuration: members are renamed to PascalCase and placed by target.
			Assert.Equal(30, (int)vault.Stored("configuration")["MFServer"]["ViewSharingExpirationDays"]);
			Assert.Equal("secret", (string)vault.Stored("configuration")["MFServer"]["NotificationGenerator"]["AzureNotificationHubConnectionString"]);
			// realObjectTypeHierarchies goes to the client document under
			// Common.RealOTHierarchies.
			Assert.Equal("Customer", (string)vault.Stored("client")["Common"]["RealOTHierarchies"]["Hierarchies"][0]["HierarchyName"]);

			// Loaded back, the password is left out.
			var loaded = JObject.Parse(vault.Request(1, "VaultSettings", "GetConfiguration"));
			Assert.Equal(30, (int)loaded["views"]["viewSharingExpirationDays"]);
			// The arrayElementGuid g-1 given on save comes back unchanged.
			Assert.Equal("g-1", (string)loaded["realObjectTypeHierarchies"]["hierarchies"][0]["arrayElementGuid"]);
			Assert.Null(loaded.SelectToken("notifications.pushNotifications.azureNotificationHubConnectionString"));
			Assert.Contains("Round-Tripping Successful", vault.Request(1, "VaultSettings", "GetDashboardContent"));

			// A vault administrator's save keeps the password that the load left out, and can't change it.
			loaded["views"]["viewSharingExpirationDays"] = 7;
			// This save sends loaded, which has no connection string, so the stored value must be
			// kept; the next save tries to replace it.
			vault.Request(1, "VaultSettings", "SaveConfiguration", loaded.ToString());
			loaded["notifications"]["pushNotifications"]["azureNotificationHubConnectionString"] = "changed";
			vault.Request(1, "VaultSettings", "SaveConfiguration", loaded.ToString());
			Assert.Equal(7, (int)vault.Stored("configuration")["MFServer"]["ViewSharingExpirationDays"]);
			// After both saves by user 1 the days are 7, but the connection string is still the
			// value user 2 first stored.
			Assert.Equal("secret", (string)vault.Stored("configuration")["MFServer"]["NotificationGenerator"]["AzureNotificationHubConnectionString"]);

			// A member may not save; a user without a login account is refused.
			Assert.Throws<UnauthorizedAccessException>(() => vault.Request(3, "VaultSettings", "SaveConfiguration", "{}"));
			// User 4 is a vault user with no entry in LoginAccounts, so no login account can be
			// resolved for it.
			vault.Store.Users[4] = new UserAccount { ID = 4, LoginName = "nobody" };
			Assert.Throws<InvalidOperationException>(() => vault.Request(4, "VaultSettings", "GetConfiguration"));
		}

		[Fact]
		public void EnablingTheClientAsksForConfirmationFirst()
		{
			// Setting client.enabled without userConfirmedChanges returns a single
			// ShowModalDashboard directive instead of saving.
			var response = JObject.Parse(vault.Request(1, "VaultSettings", "SaveConfiguration", @"{ ""client"": { ""enabled"": true } }"));
			var prompt = (string)response["Directives"].Single()["Content"];
			Assert.Equal("ShowModalDashboard", (string)response["Directives"][0]["Type"]);
			Assert.Contains("userConfirmedChanges", prompt);
			// The %SRCDATA% placeholder must have been filled into the prompt.
			Assert.DoesNotContain("%SRCDATA%", prompt);
			// Nothing reaches the client document before confirmation.
			Assert.Null(vault.Stored("client")["MFClient"]);

			// The same change sent with userConfirmedChanges true is saved.
			vault.Request(1, "VaultSettings", "SaveConfiguration", @"{ ""client"": { ""enabled"": true }, ""userConfirmedChanges"": true }");
			Assert.True((bool)JObject.Parse(vault.Request(1, "VaultSettings", "GetConfiguration"))["client"]["enabled"]);
		}

		[Fact]
		public void MissingListItemGuidsAreGeneratedAndStored()
		{
			// Writes the client document directly, bypassing the tool, with a hierarchy that has
			// no ArrayElementGuid.
			var values = new NamedValuesClass();
			values["client"] = @"{ ""Common"": { ""RealOTHierarchies"": { ""Hierarchies"": [ { ""HierarchyName"": ""A"" } ] } } }";
			vault.Session.NamedValueStorageOperations.SetNamedValues(MFNamedValueType.MFSystemSessionConfiguration, VaultSettingsDomainNode.SettingsNamespace, values);

			// Loading fills in a GUID, and the next assertion shows it was also written to the
			// stored client document.
			var guid = (string)JObject.Parse(vault.Request(1, "VaultSettings", "GetConfiguration")).SelectToken("realObjectTypeHierarchies.hierarchies[0].arrayElementGuid");
			Assert.True(Guid.TryParse(guid, out _));
			Assert.Equal(guid, (string)vault.Stored("client").SelectToken("Common.RealOTHierarchies.Hierarchies[0].ArrayElementGuid"));
		}

		[Fact]
		public void ValidationFindsHierarchiesThatDoNotFitTheVault()
		{
			// Sends one hierarchies array for validation and returns only the messages of the
			// findings.
			string[] Messages(string hierarchies) => JArray.Parse(vault.Request(1, "VaultSettings", "Validate",
				@"{ ""realObjectTypeHierarchies"": { ""hierarchies"": " + hierarchies + " } }")).Select(f => (string)f["Message"]).ToArray();

			Assert.Contains("A lookup is defined with multiple hierarchies",
				Messages(@"[ { ""lookupProp"": 100, ""hierarchyProp"": 100 }, { ""lookupProp"": 100, ""hierarchyProp"": 100 } ]"));
			// Pairing lookup 100 with hierarchy property 0 is reported as not for the same object
			// type.
			Assert.Contains(Messages(@"[ { ""hierarchyName"": ""H"", ""lookupProp"": 100, ""hierarchyProp"": 0 } ]"), m => m.EndsWith("are not for same object type"));
			// Property 0 used as the lookup is refused because of its data type.
			Assert.Contains(Messages(@"[ { ""lookupProp"": 0, ""hierarchyProp"": 0 } ]"), m => m.StartsWith("The property definition '0' is of a data type"));
			// Property 100 as both lookup and hierarchy property gives no finding.
			Assert.Empty(Messages(@"[ { ""lookupProp"": 100, ""hierarchyProp"": 100 } ]"));
		}

		[Fact]
		public void ValidationNamesAnActiveIndexThatDoesNotExist()
		{
			// An activeMetadataIndex that names no defined index yields exactly one finding.
			var findings = JArray.Parse(vault.Request(1, "VaultSettings", "Validate", @"{ ""search"": { ""activeMetadataIndex"": ""missing"" } }"));
			Assert.Equal("The active metadata index \"missing\" does not exist.", (string)findings.Single()["Message"]);
		}

		[Fact]
		public void SavedIndexesLoadBackAsSaved()
		{
			// An index saved as enabled smartSearch must load back as saved, which the dashboard's
			// round-trip check confirms.
			vault.Request(1, "VaultSettings", "SaveConfiguration", @"{ ""search"": { ""indexes"": [ { ""name"": ""Main"", ""serviceType"": ""smartSearch"", ""enabled"": true } ] } }");
			Assert.Contains("Round-Tripping Successful", vault.Request(1, "VaultSettings", "GetDashboardContent"));
		}

		[Fact]
		public void SettingsJsonIsTheConfigurationWithoutPasswords()
		{
			vault.Request(2, "VaultSettings", "SaveConfiguration", Hierarchies);
			// GetSettingsJsonEx gives the tool-shaped configuration and omits the connection
			// string, as GetConfiguration does.
			var settings = JObject.Parse(vault.Manager.GetSettingsJsonEx(vault.Session, 1, ResolveLoginAccount.StartingFromVault));
			Assert.Equal(30, (int)settings["views"]["viewSharingExpirationDays"]);
			Assert.Null(settings.SelectToken("notifications.pushNotifications.azureNotificationHubConnectionString"));
		}

		[Fact]
		public void ClientSettingsAreTheStoredClientDocument()
		{
			// With nothing stored, the client settings are an empty object.
			Assert.Equal("{}", vault.Manager.GetClientSettingsEx(vault.Session, 1, ResolveLoginAccount.StartingFromVault));
			vault.Request(1, "VaultSettings", "SaveConfiguration", Hierarchies);
			var client = JObject.Parse(vault.Manager.GetClientSettingsEx(vault.Session, 1, ResolveLoginAccount.StartingFromVault));
			Assert.Equal(100, (int)client.SelectToken("Common.RealOTHierarchies.Hierarchies[0].LookupProp"));
			// Only the client document is returned, with no MFServer section.
			Assert.Null(client["MFServer"]);
		}

		[Fact]
		public void AdminClientSettingsAreTheServerDocumentsAdminSection()
		{
			// User 2, the system administrator, saves the admin section.
			vault.Request(2, "VaultSettings", "SaveConfiguration", @"{ ""security"": { ""mfadminSensitiveInfo"": { ""hide"": true } } }");
			var admin = JObject.Parse(vault.Manager.GetAdminClientSettingsEx(vault.Session, 1, ResolveLoginAccount.StartingFromVault));
			// Only MFAdmin is returned, and mfadminSensitiveInfo.hide has become
			// SensitiveInfo.Hide.
			Assert.Equal(new[] { "MFAdmin" }, admin.Properties().Select(p => p.Name));
			Assert.True((bool)admin.SelectToken("MFAdmin.SensitiveInfo.Hide"));
		}

		[Fact]
		public void PluginSectionsShowForThePluginTypeChosen()
		{
			var plugin = JObject.Parse(vault.Request(1, "VaultSettings", "GetConfigurationSchema")).SelectToken("properties.userGroups.properties.groupSynchronization.properties");
			Assert.NotNull(plugin["pluginType"]);
			// Each plugin section has a showWhen expression keyed on pluginType.
			foreach (var section in new[] { "AzureAdConfiguration", "OktaConfiguration", "LdapConfiguration" })
				Assert.Contains(".key == 'pluginType'", (string)plugin[section]["showWhen"]);
		}

		[Fact]
		public void LicensedSchemaMembersFollowTheLicencesTakenInUse()
		{
			// Lists the member names under eventLog in a schema fetched anew on each call.
			string[] EventLogMembers() => JObject.Parse(vault.Request(1, "VaultSettings", "GetConfigurationSchema"))
				.SelectToken("properties.eventLog.properties").Children<JProperty>().Select(p => p.Name).ToArray();

			// The stand-in's licence side grants nothing: the user action log shows only as its unlicensed stand-in.
			Assert.Contains("UserActionLogNodeEmpty", EventLogMembers());
			Assert.DoesNotContain("userActionLogSettings", EventLogMembers());

			// A licence reported by the server counts only once the server takes the reported licences in use.
			vault.Manager.SetLicenseForProductFeature((long)ProductFeature.Title21CFRPart11, true);
			Assert.DoesNotContain("userActionLogSettings", EventLogMembers());
			// Taking the features into use makes the reported licence count, so the licensed
			// member replaces its empty node.
			vault.Manager.TakeLicensedProductFeaturesInUse();
			Assert.Contains("userActionLogSettings", EventLogMembers());
			Assert.DoesNotContain("UserActionLogNodeEmpty", EventLogMembers());

			// Each swap starts an empty pending table: a licence not reported again is gone.
			vault.Manager.TakeLicensedProductFeaturesInUse();
			Assert.DoesNotContain("userActionLogSettings", EventLogMembers());
		}
	}
}
