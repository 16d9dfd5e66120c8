/*
 * Tests an external object type over two PostgreSQL tables, customers and deleted_customers,
 * hosted by an ApplicationServer. For each test the constructor recreates both tables in the
 * class-wide database, seeds two customers, and places the data source assembly with an appdef.xml
 * in a temporary apps folder. Start builds the connection's JSON configuration, lets a test edit
 * it, then starts the server and saves the configuration. The tests call Refresh, Insert, Update,
 * Delete and Call on the returned ExternalObjectTypeServer and check the tables with database.Sql.
 * Dispose stops the server and deletes the temporary folder.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using VaultServer.Mono;
using Xunit;

namespace Backend.Mono.Tests.EotOleDb
{
	/// <summary>
	/// 005's external object type over PostgreSQL (unixODBC + psqlODBC), hosted by the connector host's external
	/// object type host as the vault server stand-in drives it: the object type "Customer" whose connection points
	/// at 005's service, over a table of customers.
	/// </summary>
	public class ExternalObjectTypeTests : IClassFixture<PostgreSqlFixture>, IDisposable
	{
		/// <summary>
		/// Written into appdef.xml as the application's guid.
		/// </summary>
		private static readonly Guid AppGuid = new Guid("7c1d2e3f-4a5b-4c6d-8e9f-0a1b2c3d4e5f");
		/// <summary>
		/// Used both for the ExternalObjectTypeServer and when a test opens a connection directly,
		/// so both reach the same data source.
		/// </summary>
		private const string ConnectionString = "{d6925c62-f40c-4601-a643-d9fdfac4c53c};Config=customers";
		private readonly string root = Path.Combine(Path.GetTempPath(), "ExternalObjectTypeTests-" + Guid.NewGuid().ToString("N"));
		private readonly PostgreSql database;
		/// <summary>
		/// Set only by Start; a test that never calls Start leaves it null, hence the null check in
		/// Dispose.
		/// </summary>
		private ApplicationServer server;

		public ExternalObjectTypeTests(PostgreSqlFixture fixture)
		{
			database = fixture.Database;
			// The database is shared by the class's tests, so the tables are rebuilt for each one;
			// the seeded rows get ids 1 and 2, and modified defaults to the current UTC time.
			database.Sql("DROP TABLE IF EXISTS customers; DROP TABLE IF EXISTS deleted_customers; " +
				"CREATE TABLE customers (id serial PRIMARY KEY, name varchar(100) NOT NULL, city varchar(100), modified timestamp NOT NULL DEFAULT (now() AT TIME ZONE 'utc')); " +
				"CREATE TABLE deleted_customers (id integer NOT NULL, deleted timestamp NOT NULL DEFAULT (now() AT TIME ZONE 'utc')); " +
				"INSERT INTO customers (name, city) VALUES ('Acme', 'Oslo'), ('Globex', 'Turku')");
			// ApplicationServer is given root/apps and loads the application from this subfolder.
			var folder = Directory.CreateDirectory(Path.Combine(root, "apps", "eot")).FullName;
			var assembly = typeof(CyviRel.EOT.OleDb.DataSource).Assembly.Location;
			File.Copy(assembly, Path.Combine(folder, Path.GetFileName(assembly)));
			File.WriteAllText(Path.Combine(folder, "appdef.xml"),
				$"<application><guid>{AppGuid}</guid><name>External database</name><version>1.0</version><description>Test</description><publisher>Test</publisher>" +
				$"<assembly>{Path.GetFileName(assembly)}</assembly><class>{typeof(CyviRel.EOT.OleDb.Application).FullName}</class></application>");
		}

		public void Dispose()
		{
			server?.Stop();
			Directory.Delete(root, true);
		}

		/// <summary>The connection's configuration as the admin tool saves it; <paramref name="change"/> edits it first.</summary>
		private ExternalObjectTypeServer Start(Action<JObject> change = null)
		{
			// id is the external ID, name is insertable, city is insertable and updatable, and
			// modified is ignored. The insert statement therefore takes two ?, and the update
			// statement takes one for city plus one for the id.
			var config = JObject.Parse(@"{
				'enabled': true, 'displayName': 'Customers',
				'columnMapping': [
					{ 'sourceColumnName': 'id', 'sourceType': 'mftInteger', 'mappingType': 'ExternalID' },
					{ 'sourceColumnName': 'name', 'sourceType': 'mftUnicodeText', 'mappingType': 'NameOrTitle', 'insert': true },
					{ 'sourceColumnName': 'city', 'sourceType': 'mftUnicodeText', 'mappingType': 'Mapped', 'insert': true, 'update': true },
					{ 'sourceColumnName': 'modified', 'sourceType': 'mftTimestamp', 'mappingType': 'Ignore' } ],
				'customConfiguration': {
					'connectionString': { 'provider': 'MSDASQL', 'driver': 'PostgreSQL Unicode', 'dataSource': '127.0.0.1', 'database': 'eotdb',
						'imlAuthentication': false, 'userId': 'eot', 'advanced': 'Port=" + database.Port + @"' },
					'select': 'SELECT id, name, city, modified FROM customers ORDER BY id',
					'optional': {
						'selectDelta': 'SELECT id, name, city, modified FROM customers WHERE modified > ? ORDER BY id',
						'selectDeleted': 'SELECT id FROM deleted_customers WHERE deleted > ?', 'timeZone': 'UTC' },
					'insert': 'INSERT INTO customers (name, city) VALUES (?, ?)',
					'getId': 'SELECT MAX(id) FROM customers WHERE name = ?',
					'update': 'UPDATE customers SET city = ?, modified = (now() AT TIME ZONE \'utc\') WHERE id = CAST(? AS integer)',
					'delete': 'WITH gone AS (DELETE FROM customers WHERE id = CAST(? AS integer) RETURNING id) INSERT INTO deleted_customers (id) SELECT id FROM gone' } }");
			// Applied before the server starts, so the edited configuration is the one that gets
			// saved.
			change?.Invoke(config);
			RootDomain.Resolve();
			server = new ApplicationServer(Path.Combine(root, "apps"), Path.Combine(root, "data"));
			// 101 is the object type ID that ColumnsOfTheSameNameKeepTheirOwnPositions uses again
			// to look up the data source.
			var eot = new ExternalObjectTypeServer(server, 101, "Customer", ConnectionString, config.ToString());
			server.Start();
			eot.SaveConfiguration();
			return eot;
		}

		[Fact]
		public void RefreshGivesTheTablesRowsAsTheObjectTypesItems()
		{
			var eot = Start();
			// Enumerated to the end before the items are read.
			var lines = eot.Refresh(false).ToList();
			Assert.Equal(new[] { "1", "2" }, eot.Items.Keys.OrderBy(k => k));
			Assert.Equal("Globex", eot.Items["2"]["name"]);
			Assert.Equal("Turku", eot.Items["2"]["city"]);
			// The ignored column still reaches the item, as a DateTime.
			Assert.IsType<DateTime>(eot.Items["2"]["modified"]);
			Assert.Contains(lines, l => l.StartsWith("item 1 Acme:"));
			Assert.Empty(server.DataAccess.ReportedExceptions);
		}

		[Fact]
		public void ColumnsOfTheSameNameKeepTheirOwnPositions()
		{
			// The fifth column repeats the name "name"; it must keep its own ordinal, 4, and not
			// take the first "name" column's ordinal.
			Start(config => config["customConfiguration"]["select"] = "SELECT id, name, city, modified, city AS name FROM customers ORDER BY id");
			var connection = server.Host.ExternalObjectTypeHost.GetExternalObjectTypeDS(101, ConnectionString).OpenExternalConnection(Guid.Empty, ConnectionString);
			try
			{
				Assert.Equal(new[] { 0, 1, 2, 3, 4 }, connection.GetAvailableColumnsList().Select(c => c.Ordinal));
			}
			finally
			{
				connection.CloseExternalConnection();
			}
		}

		[Fact]
		public void DeltaGivesTheRowsChangedSinceTheLastRefreshAndDropsTheDeleted()
		{
			var eot = Start();
			eot.Refresh(false).ToList();
			// Both times are set one second ahead, so they fall strictly after the last refresh,
			// which selectDelta and selectDeleted compare with through their ?.
			database.Sql("UPDATE customers SET city = 'Espoo', modified = (now() AT TIME ZONE 'utc') + interval '1 second' WHERE id = 2; " +
				"DELETE FROM customers WHERE id = 1; INSERT INTO deleted_customers (id, deleted) VALUES (1, (now() AT TIME ZONE 'utc') + interval '1 second')");
			var lines = eot.Refresh(true).ToList();
			// Only the start of the item line is compared; whatever follows the colon is not
			// checked.
			Assert.Equal(new[] { "item 2 Globex:", "deleted 1" }, lines.Take(2).Select(l => l.StartsWith("item 2 Globex:") ? "item 2 Globex:" : l));
			Assert.Equal(new[] { "2" }, eot.Items.Keys);
			Assert.Equal("Espoo", eot.Items["2"]["city"]);
		}

		[Fact]
		public void InsertUpdateAndDeleteFromTheVaultSideReachTheTable()
		{
			// Both mapped columns updatable: an update that names one keeps the other's value, also of an item inserted since the refresh.
			var eot = Start(config =>
			{
				// name becomes updatable too, so the update statement now takes three ?: name,
				// city and the id.
				config["columnMapping"][1]["update"] = true;
				config["customConfiguration"]["update"] = "UPDATE customers SET name = ?, city = ? WHERE id = CAST(? AS integer)";
			});
			eot.Refresh(false).ToList();
			// The getId statement gives the serial's next value after the seeded 1 and 2.
			Assert.Equal("3", eot.Insert(JObject.Parse("{ 'name': 'Initech', 'city': 'Austin' }")));
			eot.Update("1", JObject.Parse("{ 'city': 'Bergen' }"));
			// The two updates each name only one column; the expected row keeps both new values,
			// so neither update blanks the column it did not name.
			eot.Update("1", JObject.Parse("{ 'name': 'Acme AS' }"));
			// Item 3 did not exist at the last refresh, yet this update still keeps its name.
			eot.Update("3", JObject.Parse("{ 'city': 'Dallas' }"));
			// The configured delete statement moves the id into deleted_customers.
			eot.Delete("2");
			Assert.Equal("1|Acme AS|Bergen\n3|Initech|Dallas", database.Sql("SELECT id, name, city FROM customers ORDER BY id"));
			Assert.Equal("2", database.Sql("SELECT id FROM deleted_customers"));
		}

		[Fact]
		public void PreviewReadAnswersTheFirstTenRowsAndTheCount()
		{
			// Adds rows 3 to 12, so the count is 12 but the preview lists only 10.
			database.Sql("INSERT INTO customers (name, city) SELECT 'Customer ' || n, 'City' FROM generate_series(3, 12) AS n");
			var eot = Start();
			var preview = JObject.Parse(eot.Call("PreviewRead", "{}"));
			Assert.Equal(12, (int)preview["count"]);
			Assert.Equal(10, ((JArray)preview["rows"]).Count);
			Assert.Equal(new JArray(1, "Acme", "Oslo"), new JArray(((JArray)preview["rows"])[0].Take(3)));
			// One label per mapping type, in column order: ExternalID, NameOrTitle, Mapped,
			// Ignore.
			Assert.Equal(new[] { "Object ID", "NameOrTitle", "Mapped", "-" }, preview["columns"].Select(c => (string)c["map"]));
		}

		/// <summary>
		/// Keeps only the titles of the findings whose Type is Error.
		/// </summary>
		private static string[] Errors(string findings) =>
			JArray.Parse(findings).Where(f => (int)f["Type"] == (int)CyviRel.VAF.Configuration.ValidationFindingType.Error).Select(f => (string)f["Title"]).ToArray();

		[Fact]
		public void ValidationReportsQuestionMarksThatDoNotMatchTheMappings()
		{
			var eot = Start();
			Assert.Empty(Errors(eot.Call("ValidateConfiguration", "")));

			// One updatable mapped column takes "?" for it and one for the ID; each insertable column one; DELETE and SELECT Deleted one.
			var config = (JObject)eot.Configuration.DeepClone();
			// Three ? for one updatable column plus the id, which needs two.
			config["customConfiguration"]["update"] = "UPDATE customers SET city = ?, name = ? WHERE id = ?";
			// One ? while two columns are insertable.
			config["customConfiguration"]["insert"] = "INSERT INTO customers (city) VALUES (?)";
			// No ? at all for the id.
			config["customConfiguration"]["delete"] = "DELETE FROM customers";
			// Two ? where SELECT Deleted takes one.
			config["customConfiguration"]["optional"]["selectDeleted"] = "SELECT id FROM deleted_customers WHERE deleted > ? AND deleted < ?";
			Assert.Equal(new[] { "UPDATE statement:", "INSERT statement:", "DELETE statement:", "SELECT Deleted statement:" }, Errors(eot.Call("ValidateConfiguration", config.ToString())));

			// The host refuses an update through such a statement, saying why.
			eot.Configuration["customConfiguration"]["update"] = config["customConfiguration"]["update"];
			// Saves only the faulty update statement; the other statements stay as Start made
			// them.
			eot.SaveConfiguration();
			Assert.Contains("UPDATE statement", Assert.Throws<ArgumentException>(() => eot.Update("1", JObject.Parse("{ 'city': 'Bergen' }"))).Message);

			// A disabled configuration reports them as warnings.
			config["enabled"] = false;
			Assert.Empty(Errors(eot.Call("ValidateConfiguration", config.ToString())));
		}

		[Fact]
		public void DeltaComparesInTheConfiguredTimeZoneLessTheSafetyMargin()
		{
			var eot = Start(config =>
			{
				// Etc/GMT-2 is UTC+2 because the POSIX sign is inverted; a margin of 600 seconds
				// (ten minutes) falls between the five and fifteen minutes used below.
				config["customConfiguration"]["optional"]["timeZone"] = "Etc/GMT-2";
				config["customConfiguration"]["optional"]["safetyMargin"] = 600;
			});
			eot.Refresh(false).ToList();
			// The table holds UTC+2 times: 5 minutes before the refresh is inside the margin, 15 minutes before isn't,
			// and a UTC time (two hours before in UTC+2) isn't either.
			database.Sql("UPDATE customers SET modified = (now() AT TIME ZONE 'utc') + interval '2 hours' - interval '5 minutes' WHERE id = 1; " +
				"UPDATE customers SET modified = (now() AT TIME ZONE 'utc') + interval '2 hours' - interval '15 minutes' WHERE id = 2; " +
				"INSERT INTO customers (name, city) VALUES ('Initech', 'Austin')");
			// The new row's modified holds a UTC time, which read as UTC+2 is two hours old, so it
			// is beyond the margin and left out.
			var delta = eot.Refresh(true).Where(l => l.StartsWith("item ")).Select(l => l.Split(' ')[1]);
			Assert.Equal(new[] { "1" }, delta);
		}
	}

	/// <summary>One PostgreSQL cluster for the class's tests.</summary>
	public sealed class PostgreSqlFixture : IDisposable
	{
		/// <summary>
		/// Created once for the class and disposed when the class's tests end.
		/// </summary>
		public PostgreSql Database { get; } = new PostgreSql();

		public void Dispose() => Database.Dispose();
	}
}
