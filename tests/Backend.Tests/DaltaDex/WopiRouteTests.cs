/*
 * Runs the WOPI service as a separate program against a local vault server host, and drives it
 * over HTTP with a client that sends reverse-proxy forwarding headers. The class fixture is shared
 * by every test in the class, so the vault accumulates documents. Each test therefore adds a
 * document under its own name and finds it with Single. Most file and container URLs come from the
 * bootstrapper's answer to the one OAuth token the auth plugin accepts. The tests then follow
 * those URLs, inserting a route segment before the query string that carries the access token.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using WOPIActionType = CyviRel.WOPIActionType;
using VaultServer;
using Xunit;

namespace Backend.Tests.DaltaDex
{
	/// <summary>
	/// DaltaDex started as its program starts, against the vault server stand-in on 127.0.0.1, whose vault
	/// accepts one OAuth token for alice. Requests come as through a reverse proxy, so the URLs that DaltaDex
	/// hands out can be followed as they are.
	/// </summary>
	public sealed class DaltaDexFixture : IAsyncLifetime
	{
		/// <summary>
		/// This is the only token the auth plugin maps to a user, so every bootstrap request below
		/// uses it.
		/// </summary>
		public const string OAuthToken = "token-issued-to-alice";
		/// <summary>
		/// The vault's name becomes the root container's name.
		/// </summary>
		public Vault Vault { get; } = new Vault(Guid.NewGuid(), "vault.example");
		public VaultState State { get; } = new VaultState();
		public HttpClient Http { get; private set; }
		private VaultServerHost server;
		private SolutionProgram service;

		public async Task InitializeAsync()
		{
			// The plugin's configuration and system configuration are later returned by
			// authenticationprotocols as Configuration and ConfigurationSource.
			var plugin = new AuthPlugin { Name = "Identity provider", Configuration = { ["Protocol"] = "OAuth 2.0", ["ClientID"] = "wopi" } };
			plugin.SystemConfiguration["Scope"] = "openid";
			plugin.Tokens[OAuthToken] = "alice";
			State.AuthPlugins.Add(plugin);
			State.Vaults.Add(Vault);
			server = new VaultServerHost(State);
			await server.StartAsync(0);

			// The lambda builds the command line from whatever port SolutionProgram picks. The
			// gRPC URI points the service at the local server.
			service = new SolutionProgram("014_DaltaDex", "DaltaDex", port => $"--httpport={port} --grpcuri=127.0.0.1:{server.Port}");
			int port = service.Port;
			Http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/wopi/") };
			// Without these headers the service answers at least the authentication protocols
			// route with Unauthorized, as the unproxied request in the version test shows.
			Http.DefaultRequestHeaders.Add("X-FORWARDED-PROTO", "http");
			Http.DefaultRequestHeaders.Add("X-FORWARDED-HOST", $"127.0.0.1:{port}");
			Http.DefaultRequestHeaders.Add("X-Forwarded-Prefix", "/");
			// The version route is polled until it succeeds, because the separate program needs
			// time to start.
			await service.WaitUntilAnswering(async () => (await Http.GetAsync("version")).EnsureSuccessStatusCode());
		}

		public async Task DisposeAsync()
		{
			// The null checks cover an InitializeAsync that failed before these fields were
			// assigned.
			Http?.Dispose();
			service?.Dispose();
			await server.DisposeAsync();
		}

		/// <summary>The bootstrapper's answer to alice's OAuth token for the given ecosystem operation.</summary>
		public async Task<JsonElement> Bootstrap(string operation, string wopiSrc = null)
		{
			// The bootstrapper is called with a POST carrying the bearer token and the operation
			// header. WopiSrc is sent only for operations that target a given container.
			var request = new HttpRequestMessage(HttpMethod.Post, "wopibootstrapper");
			request.Headers.Add("Authorization", "Bearer " + OAuthToken);
			request.Headers.Add("X-WOPI-EcosystemOperation", operation);
			if (wopiSrc != null)
				request.Headers.Add("X-WOPI-WopiSrc", wopiSrc);
			var response = await Http.SendAsync(request);
			// Asserting OK here makes every caller fail at the bootstrap step instead of on a
			// later JSON lookup.
			Assert.Equal(HttpStatusCode.OK, response.StatusCode);
			return JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
		}

		/// <summary>The URL of a file as the root container lists it, with its container access token.</summary>
		public async Task<string> FileUrl(string name)
		{
			var root = (await Bootstrap("GET_ROOT_CONTAINER")).GetProperty("RootContainerInfo").GetProperty("ContainerPointer").GetProperty("Url").GetString();
			// The root URL ends in a query holding the access token. Putting /children before the
			// "?" reaches the listing route with the same token.
			var children = JsonDocument.Parse(await Http.GetStringAsync(root.Replace("?", "/children?"))).RootElement;
			// Single requires exactly one listed file with that name, which relies on each test
			// using its own document names.
			return children.GetProperty("ChildFiles").EnumerateArray().Single(f => f.GetProperty("Name").GetString() == name).GetProperty("Url").GetString();
		}
	}

	public sealed class WopiRouteTests : IClassFixture<DaltaDexFixture>
	{
		private readonly DaltaDexFixture fixture;
		private HttpClient Http => fixture.Http;

		public WopiRouteTests(DaltaDexFixture fixture)
		{
			this.fixture = fixture;
		}

		/// <summary>
		/// Same insertion as for children: the contents route keeps the file URL's token query.
		/// </summary>
		private static string Contents(string fileUrl) => fileUrl.Replace("?", "/contents?");

		/// <summary>
		/// Sends a lock operation as a POST with X-WOPI-Override. A null lock value leaves the lock
		/// header out, which is used for PUT_RELATIVE.
		/// </summary>
		private async Task<HttpResponseMessage> Override(string fileUrl, string operation, string lockValue, string oldLock = null)
		{
			var request = new HttpRequestMessage(HttpMethod.Post, fileUrl);
			request.Headers.Add("X-WOPI-Override", operation);
			if (lockValue != null)
				request.Headers.Add("X-WOPI-Lock", lockValue);
			if (oldLock != null)
				request.Headers.Add("X-WOPI-OldLock", oldLock);
			return await Http.SendAsync(request);
		}

		private async Task<HttpResponseMessage> Put(string fileUrl, byte[] content, string lockValue)
		{
			// File contents are written with a POST to the contents route. A null lock value tests
			// writing without holding a lock.
			var request = new HttpRequestMessage(HttpMethod.Post, Contents(fileUrl)) { Content = new ByteArrayContent(content) };
			if (lockValue != null)
				request.Headers.Add("X-WOPI-Lock", lockValue);
			return await Http.SendAsync(request);
		}

		[Fact]
		public async Task TheBootstrapperLogsInWithTheOAuthTokenAndHandsOutContainerTokens()
		{
			// A document with two files is listed as a child container of the root.
			fixture.Vault.AddDocument("Binder", new VaultFile("Part 1", "docx", new byte[1]), new VaultFile("Part 2", "xlsx", new byte[2]));

			var bootstrap = await fixture.Bootstrap("GET_ROOT_CONTAINER");
			Assert.Equal("alice", bootstrap.GetProperty("Bootstrap").GetProperty("SignInName").GetString());
			var ecosystem = bootstrap.GetProperty("Bootstrap").GetProperty("EcosystemUrl").GetString();
			// The ecosystem URL from the bootstrap answer returns an empty JSON object.
			Assert.Equal("{}", (await Http.GetStringAsync(ecosystem)).Trim());
			var rootPointer = bootstrap.GetProperty("RootContainerInfo").GetProperty("ContainerPointer");
			Assert.Equal("vault.example", rootPointer.GetProperty("Name").GetString());

			// A new token for the multi-file object that a child container's URL names.
			var children = JsonDocument.Parse(await Http.GetStringAsync(rootPointer.GetProperty("Url").GetString().Replace("?", "/children?"))).RootElement;
			var binder = children.GetProperty("ChildContainers").EnumerateArray().Single(c => c.GetProperty("Name").GetString() == "Binder").GetProperty("Url").GetString();
			// Passing the container's URL as WopiSrc issues a new token for that container. Its
			// expiry is in Unix milliseconds and must lie in the future.
			var renewed = await fixture.Bootstrap("GET_NEW_ACCESS_TOKEN", binder);
			var token = renewed.GetProperty("AccessTokenInfo").GetProperty("AccessToken").GetString();
			Assert.True(renewed.GetProperty("AccessTokenInfo").GetProperty("AccessTokenExpiry").GetInt64() > DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
			// With the new token, the root container pointer names that container instead of the
			// vault.
			var info = JsonDocument.Parse(await Http.GetStringAsync($"ecosystem/root_container_pointer?access_token={token}")).RootElement;
			Assert.Equal("Binder", info.GetProperty("ContainerInfo").GetProperty("Name").GetString());

			var unknown = new HttpRequestMessage(HttpMethod.Get, "wopibootstrapper");
			unknown.Headers.Add("Authorization", "Bearer not-issued");
			// An unknown bearer token yields 500, while a request with no Authorization header
			// yields 401.
			Assert.Equal(HttpStatusCode.InternalServerError, (await Http.SendAsync(unknown)).StatusCode);
			Assert.Equal(HttpStatusCode.Unauthorized, (await Http.GetAsync("wopibootstrapper")).StatusCode);
		}

		[Fact]
		public async Task ContainersListTheirObjectsAndFilesFilteredByExtension()
		{
			fixture.Vault.AddDocument("Report", new VaultFile("Report", "docx", new byte[3]), new VaultFile("Figures", "xlsx", new byte[4]));
			var root = (await fixture.Bootstrap("GET_ROOT_CONTAINER")).GetProperty("RootContainerInfo").GetProperty("ContainerPointer").GetProperty("Url").GetString();
			var rootChildren = JsonDocument.Parse(await Http.GetStringAsync(root.Replace("?", "/children?"))).RootElement;
			var report = rootChildren.GetProperty("ChildContainers").EnumerateArray().Single(c => c.GetProperty("Name").GetString() == "Report").GetProperty("Url").GetString();

			Assert.Equal("Report", JsonDocument.Parse(await Http.GetStringAsync(report)).RootElement.GetProperty("Name").GetString());
			var request = new HttpRequestMessage(HttpMethod.Get, report.Replace("?", "/children?"));
			// The extension filter ignores case and takes dotted extensions: ".XLSX" matches the
			// xlsx file, and ".pptx" matches nothing here.
			request.Headers.Add("X-WOPI-FileExtensionFilterList", ".XLSX,.pptx");
			var files = JsonDocument.Parse(await (await Http.SendAsync(request)).Content.ReadAsStringAsync()).RootElement.GetProperty("ChildFiles");
			var figures = Assert.Single(files.EnumerateArray());
			// Listed file names join the file's title and extension.
			Assert.Equal("Figures.xlsx", figures.GetProperty("Name").GetString());
			Assert.Equal(4, figures.GetProperty("Size").GetInt64());
		}

		[Fact]
		public async Task AFileIsReadLockedWrittenInBlocksAndReadBackAsWritten()
		{
			// Seeded random bytes make the content deterministic between runs.
			var original = new byte[700_000];
			new Random(1).NextBytes(original);
			fixture.Vault.AddDocument("Minutes", new VaultFile("Minutes", "docx", original));
			var url = await fixture.FileUrl("Minutes.docx");

			var info = JsonDocument.Parse(await Http.GetStringAsync(url)).RootElement;
			Assert.Equal("Minutes.docx", info.GetProperty("BaseFileName").GetString());
			Assert.Equal(original.Length, info.GetProperty("Size").GetInt64());
			Assert.True(info.GetProperty("UserCanWrite").GetBoolean());
			// The contents route must return the stored bytes unchanged.
			Assert.Equal(original, await Http.GetByteArrayAsync(Contents(url)));

			Assert.Equal(HttpStatusCode.OK, (await Override(url, "LOCK", "lock-1")).StatusCode);
			// The written content is larger than the original, and reading back must return it
			// byte for byte.
			var written = new byte[1_500_000];
			new Random(2).NextBytes(written);
			var put = await Put(url, written, "lock-1");
			Assert.Equal(HttpStatusCode.OK, put.StatusCode);
			var read = await Http.GetAsync(Contents(url));
			Assert.Equal(written, await read.Content.ReadAsByteArrayAsync());
			// The item version header from the write must equal the one on the next read, so the
			// read sees exactly the written version.
			Assert.Equal(put.Headers.GetValues("X-WOPI-ItemVersion"), read.Headers.GetValues("X-WOPI-ItemVersion"));

			// Refreshing with the held lock succeeds. LOCK with OldLock swaps lock-1 for lock-2,
			// and UNLOCK with lock-2 clears it, which is then checked directly in the vault state.
			Assert.Equal(HttpStatusCode.OK, (await Override(url, "REFRESH_LOCK", "lock-1")).StatusCode);
			Assert.Equal(HttpStatusCode.OK, (await Override(url, "LOCK", "lock-2", oldLock: "lock-1")).StatusCode);
			Assert.Equal(HttpStatusCode.OK, (await Override(url, "UNLOCK", "lock-2")).StatusCode);
			Assert.Null(fixture.Vault.Objects.Single(o => o.Title == "Minutes").Files[0].Lock);
			// PUT_RELATIVE is answered with 501 Not Implemented.
			Assert.Equal(HttpStatusCode.NotImplemented, (await Override(url, "PUT_RELATIVE", null)).StatusCode);
		}

		[Fact]
		public async Task ALockHeldByAnotherRefusesWithTheHeldLock()
		{
			fixture.Vault.AddDocument("Budget", new VaultFile("Budget", "xlsx", new byte[] { 1, 2, 3 }));
			var url = await fixture.FileUrl("Budget.xlsx");
			Assert.Equal(HttpStatusCode.OK, (await Override(url, "LOCK", "editor-a")).StatusCode);

			// The responses are awaited one after another. Every lock operation and the write made
			// with a different lock value must get 409 Conflict and report the held lock in
			// X-WOPI-Lock.
			foreach (var refused in new[] { await Override(url, "LOCK", "editor-b"), await Override(url, "UNLOCK", "editor-b"),
				await Override(url, "REFRESH_LOCK", "editor-b"), await Override(url, "LOCK", "editor-c", oldLock: "editor-b"), await Put(url, new byte[] { 9 }, "editor-b") })
			{
				Assert.Equal(HttpStatusCode.Conflict, refused.StatusCode);
				Assert.Equal("editor-a", Assert.Single(refused.Headers.GetValues("X-WOPI-Lock")));
			}
			// Without a lock, content is written only into an empty file.
			Assert.Equal(HttpStatusCode.OK, (await Override(url, "UNLOCK", "editor-a")).StatusCode);
			// The file is not empty, so a write without a lock is refused, and the original three
			// bytes remain.
			Assert.Equal(HttpStatusCode.Conflict, (await Put(url, new byte[] { 9 }, null)).StatusCode);
			Assert.Equal(new byte[] { 1, 2, 3 }, await Http.GetByteArrayAsync(Contents(url)));
		}

		[Fact]
		public async Task AnEditorsAccessTokenOpensItsFileAsGrantedAndAnInvalidOneIsUnauthorized()
		{
			var file = new VaultFile("Notes", "txt", new byte[] { 42 });
			var document = fixture.Vault.AddDocument("Notes", file);
			// A View session for a second user is opened directly in the server state. Its key,
			// URL-escaped, serves as the access token.
			var view = fixture.State.OpenWopiSession(fixture.Vault, document, file, "bob", WOPIActionType.View);
			var url = $"files/{fixture.Vault.Guid};{document.Id}?access_token={Uri.EscapeDataString(view.Key)}";

			var info = JsonDocument.Parse(await Http.GetStringAsync(url)).RootElement;
			Assert.Equal("bob", info.GetProperty("UserFriendlyName").GetString());
			// A View session makes the file read-only and turns lock support off.
			Assert.True(info.GetProperty("ReadOnly").GetBoolean());
			Assert.False(info.GetProperty("SupportsLocks").GetBoolean());
			// A token that matches no session gets 401, both on the file info route and on the
			// contents route of a longer file path.
			Assert.Equal(HttpStatusCode.Unauthorized, (await Http.GetAsync($"files/{fixture.Vault.Guid};{document.Id}?access_token=not-a-session")).StatusCode);
			Assert.Equal(HttpStatusCode.Unauthorized, (await Http.GetAsync(Contents($"files/{fixture.Vault.Guid};{document.Id};1;1;2?access_token=bm90LWEtdG9rZW4"))).StatusCode);
		}

		[Fact]
		public async Task TheServerVersionAndAuthenticationProtocolsComeFromTheServer()
		{
			// The version string is the one the server reports, passed through by the service.
			Assert.Equal("26.1.15632.6", JsonDocument.Parse(await Http.GetStringAsync("version")).RootElement.GetProperty("Value").GetString());

			var plugins = JsonDocument.Parse(await Http.GetStringAsync("authenticationprotocols")).RootElement;
			var plugin = Assert.Single(plugins.EnumerateArray());
			Assert.Equal("OAuth 2.0", plugin.GetProperty("Protocol").GetString());
			Assert.Equal("wopi", plugin.GetProperty("Configuration").GetProperty("ClientID").GetString());
			Assert.Equal("openid", plugin.GetProperty("ConfigurationSource").GetProperty("Scope").GetString());
			// A client without the forwarding headers is refused on this route.
			using var unproxied = new HttpClient { BaseAddress = Http.BaseAddress };
			Assert.Equal(HttpStatusCode.Unauthorized, (await unproxied.GetAsync("authenticationprotocols")).StatusCode);
		}

		[Fact]
		public async Task TheDiscoveryUrlMapsTheEditorsActionsOfTheChosenZone()
		{
			// The discovery document has two zones. Its urlsrc values contain optional parameters
			// in angle brackets, escaped in the XML.
			const string discovery = @"<wopi-discovery>
  <net-zone name=""external-http""><app name=""Word"">
    <action name=""edit"" ext=""docx"" urlsrc=""https://office.example/we/edit.aspx?&lt;ui=UI_LLCC&amp;&gt;"" />
    <action name=""view"" ext=""docx"" urlsrc=""https://office.example/we/view.aspx?&lt;ui=UI_LLCC&amp;&gt;"" />
    <action name=""view"" ext=""pdf"" urlsrc=""https://office.example/we/pdf.aspx?"" />
  </app></net-zone>
  <net-zone name=""internal-http""><app name=""Word"">
    <action name=""edit"" ext=""docx"" urlsrc=""https://office.internal/we/edit.aspx?&lt;IsLicensedUser=BUSINESS_USER&amp;&gt;"" />
  </app></net-zone>
</wopi-discovery>";
			// The loopback server answers every request with the discovery XML.
			using var editor = new LoopbackHttpServer(request => new LoopbackHttpServer.Response { Body = discovery, ContentType = "text/xml" });

			var external = JsonDocument.Parse(await Http.GetStringAsync($"discoveryurl?discoveryURL={Uri.EscapeDataString(editor.Url + "/hosting/discovery")}&isInternalURL=false")).RootElement;
			// Result keys take the form extension-ACTION in upper case. Optional parameters whose
			// placeholder the service does not fill are stripped, which leaves the bare URL.
			Assert.Equal("https://office.example/we/edit.aspx", external.GetProperty("docx-EDIT").GetString());
			Assert.Equal("https://office.example/we/view.aspx", external.GetProperty("docx-VIEW").GetString());
			// The pdf view action is absent from the result.
			Assert.False(external.TryGetProperty("pdf-VIEW", out _));
			var internalZone = JsonDocument.Parse(await Http.GetStringAsync($"discoveryurl?discoveryURL={Uri.EscapeDataString(editor.Url + "/hosting/discovery")}&isInternalURL=true")).RootElement;
			// The internal zone yields its single action, with the BUSINESS_USER placeholder
			// filled as 1.
			Assert.Equal("https://office.internal/we/edit.aspx?IsLicensedUser=1", Assert.Single(internalZone.EnumerateObject()).Value.GetString());
		}

		[Fact]
		public async Task ABrowsersPreflightForTheDiscoveryUrlMaySendContentType()
		{
			// A CORS preflight that asks to send content-type on a GET.
			var preflight = new HttpRequestMessage(HttpMethod.Options, "discoveryurl");
			preflight.Headers.Add("Origin", "https://client.example");
			preflight.Headers.Add("Access-Control-Request-Method", "GET");
			preflight.Headers.Add("Access-Control-Request-Headers", "content-type");

			var response = await Http.SendAsync(preflight);

			// Allow-Headers may arrive as one comma-separated value or as several values, so the
			// names are split and trimmed and then compared without regard to case.
			var allowed = response.Headers.GetValues("Access-Control-Allow-Headers").SelectMany(value => value.Split(',')).Select(name => name.Trim());
			Assert.Contains("Content-Type", allowed, StringComparer.OrdinalIgnoreCase);
		}
	}
}
