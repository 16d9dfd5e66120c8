using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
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
		private static readonly Guid vaultA = Guid.NewGuid(), vaultB = Guid.NewGuid();
		private VaultServerHost server;
		private Process service;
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

			int port = FreePort();
			var directory = AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
			var configuration = Path.GetFileName(Path.GetDirectoryName(directory));
			var root = directory;
			while (!File.Exists(Path.Combine(root, "Backend.sln")))
				root = Path.GetDirectoryName(root);
			var start = new ProcessStartInfo(Path.Combine(root, "017_PriteMex", "bin", configuration, "net10.0", "PriteMex"),
				$"--httpport={port} --grpcuri=127.0.0.1:{server.Port}")
			{ RedirectStandardOutput = true, RedirectStandardError = true };
			service = Process.Start(start);
			service.OutputDataReceived += (s, e) => { };
			service.ErrorDataReceived += (s, e) => { };
			service.BeginOutputReadLine();
			service.BeginErrorReadLine();

			http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/") };
			for (var tries = 0; ; tries++)
			{
				try
				{
					Assert.Equal("OK 200", await http.GetStringAsync("webhook/verify"));
					break;
				}
				catch (HttpRequestException) when (tries < 100 && !service.HasExited)
				{
					await Task.Delay(200);
				}
			}
		}

		public async Task DisposeAsync()
		{
			http?.Dispose();
			if (service != null && !service.HasExited)
			{
				service.Kill();
				service.WaitForExit();
			}
			await server.DisposeAsync();
		}

		private static int FreePort()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		[Fact]
		public async Task APostedBodyReachesTheMethodAndItsOutputComesBack()
		{
			var request = new HttpRequestMessage(HttpMethod.Post, "webhook/Echo?x=1") { Content = new StringContent("order 42", Encoding.UTF8) };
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
			forwarded.Headers.Add("X-Forwarded-Host", "b.example");
			var direct = new HttpRequestMessage(HttpMethod.Get, "webhook/Echo");
			direct.Headers.Host = "a.example";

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
			Assert.Equal("Internal Server Error", await response.Content.ReadAsStringAsync());
		}
	}
}
