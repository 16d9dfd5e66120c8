/*
 * Starts a vault server host with two vaults, A at a.example and B at b.example. Both register
 * Echo, and A also registers Fail. It then launches the PriteMex program pointed at that host's
 * port and waits until webhook/verify answers OK 200. Each test sends HTTP requests to the webhook
 * routes and checks which vault's method ran and what came back. xUnit runs InitializeAsync and
 * DisposeAsync around each test, so each test gets its own host and program.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using VaultServer;
using Xunit;

namespace Backend.Tests.PriteMex
{
	/// <summary>
	/// The webhook service's routes through HTTP: PriteMex started as its program starts, relaying to the
	/// vault server stand-in on 127.0.0.1, whose vaults have the called methods registered.
	/// </summary>
	public sealed class WebhookRouteTests : IAsyncLifetime
	{
		/// <summary>
		/// The IDs are random; vaultA appears in a route where vault B still answers.
		/// </summary>
		private static readonly Guid vaultA = Guid.NewGuid(), vaultB = Guid.NewGuid();
		private VaultServerHost server;
		private SolutionProgram service;
		private HttpClient http;

		public async Task InitializeAsync()
		{
			var state = new VaultState();
			var a = new Vault(vaultA, "a.example");
			var b = new Vault(vaultB, "b.example");
			a.ExtensionMethods.RegisterVaultExtensionMethod("Echo", (v, input) => "A got " + input);
			b.ExtensionMethods.RegisterVaultExtensionMethod("Echo", (v, input) => "B got " + input);
			a.ExtensionMethods.RegisterVaultExtensionMethod("Fail", (v, input) => throw new InvalidOperationException("No such order: " + input));
			state.Vaults.Add(a);
			state.Vaults.Add(b);
			server = new VaultServerHost(state);
			await server.StartAsync(0);

			// The lambda builds the command line from the given HTTP port and passes the vault
			// server's port as the gRPC target.
			service = new SolutionProgram("017_PriteMex", "PriteMex", port => $"--httpport={port} --grpcuri=127.0.0.1:{server.Port}");
			int port = service.Port;
			http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/") };
			// The verify route's reply marks the service ready before any test runs.
			await service.WaitUntilAnswering(async () => Assert.Equal("OK 200", await http.GetStringAsync("webhook/verify")));
		}

		public async Task DisposeAsync()
		{
			http?.Dispose();
			service?.Dispose();
			// The server is disposed last, after the service that talks to it.
			await server.DisposeAsync();
		}

		[Fact]
		public async Task APostedBodyReachesTheMethodAndItsOutputComesBack()
		{
			var request = new HttpRequestMessage(HttpMethod.Post, "webhook/Echo?x=1") { Content = new StringContent("order 42", Encoding.UTF8) };
			// X-Forwarded-Host picks vault A; the ?x=1 query changes neither the method name nor
			// the body passed.
			request.Headers.Add("X-Forwarded-Host", "a.example");

			var response = await http.SendAsync(request);

			Assert.Equal(HttpStatusCode.OK, response.StatusCode);
			Assert.Equal("A got order 42", await response.Content.ReadAsStringAsync());
			Assert.Equal("text/plain; charset=utf-8", response.Content.Headers.ContentType.ToString());
		}

		[Fact]
		public async Task TheForwardedHostOrElseTheHostHeaderChoosesTheVault()
		{
			var forwarded = new HttpRequestMessage(HttpMethod.Get, $"webhook/{vaultA}/Echo");
			forwarded.Headers.Host = "a.example";
			// The Host header names A and X-Forwarded-Host names B; B answers even though the path
			// holds vaultA's GUID.
			forwarded.Headers.Add("X-Forwarded-Host", "b.example");
			var direct = new HttpRequestMessage(HttpMethod.Get, "webhook/Echo");
			direct.Headers.Host = "a.example";

			// A GET has no body, so Echo gets an empty input and answers only its prefix.
			Assert.Equal("B got ", await (await http.SendAsync(forwarded)).Content.ReadAsStringAsync());
			Assert.Equal("A got ", await (await http.SendAsync(direct)).Content.ReadAsStringAsync());
		}

		[Fact]
		public async Task AMethodThatFailsAnswersInternalServerError()
		{
			var request = new HttpRequestMessage(HttpMethod.Post, "webhook/Fail") { Content = new StringContent("7") };
			request.Headers.Add("X-Forwarded-Host", "a.example");

			var response = await http.SendAsync(request);

			Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
			// The exception's message is not passed through; the body is only the status text.
			Assert.Equal("Internal Server Error", await response.Content.ReadAsStringAsync());
		}
	}
}
