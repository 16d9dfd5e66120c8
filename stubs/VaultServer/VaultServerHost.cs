// Stand-in for the vault server, which can't be had here (see README): its gRPC host on 127.0.0.1.
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using VaultServer.Services;

namespace VaultServer
{
	/// <summary>
	/// The stand-in's gRPC host: Kestrel on 127.0.0.1 speaking plaintext HTTP/2, as the client
	/// library's insecure channel does, with the vault services answering from one VaultState.
	/// </summary>
	public sealed class VaultServerHost : IAsyncDisposable
	{
		private WebApplication app;

		public VaultServerHost(VaultState state)
		{
			State = state;
		}

		public VaultState State { get; }

		/// <summary>The port listened on; with port 0 given to StartAsync, the one the system chose.</summary>
		public int Port { get; private set; }

		public async Task StartAsync(int port)
		{
			var builder = WebApplication.CreateBuilder();
			builder.Logging.SetMinimumLevel(LogLevel.Warning);
			builder.WebHost.ConfigureKestrel(kestrel =>
				kestrel.Listen(IPAddress.Loopback, port, listen => listen.Protocols = HttpProtocols.Http2));
			builder.Services.AddGrpc();
			builder.Services.AddSingleton(State);
			app = builder.Build();
			app.MapGrpcService<LoginService>();
			app.MapGrpcService<TestService>();
			app.MapGrpcService<VaultExtensionMethodsService>();
			app.MapGrpcService<WOPIOperationsPublicService>();
			app.MapGrpcService<WOPIOperationsService>();
			app.MapGrpcService<SharedLinksPublicService>();
			app.MapGrpcService<VaultsService>();
			app.MapGrpcService<QueryVersionService>();
			app.MapGrpcService<ObjectTypesService>();
			app.MapGrpcService<ObjectOperationsService>();
			await app.StartAsync();
			var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
			Port = new Uri(address).Port;
		}

		public Task WaitForShutdownAsync()
		{
			return app.WaitForShutdownAsync();
		}

		public async ValueTask DisposeAsync()
		{
			if (app != null)
			{
				await app.StopAsync();
				await app.DisposeAsync();
			}
		}
	}
}
