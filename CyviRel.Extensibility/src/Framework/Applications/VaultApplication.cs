using System.Threading;
using CyviRel.Extensibility.Applications;

namespace CyviRel.Extensibility.Framework.Applications
{
	/// <summary>
	/// Base of the vault applications built on the framework: on initialization it keeps its context and creates
	/// its services; a stop token tells them when the server stops the application.
	/// </summary>
	public abstract class VaultApplication : ApplicationBase
	{
		private readonly CancellationTokenSource stop = new CancellationTokenSource();

		/// <summary>What the host told the application about itself; null until initialized.</summary>
		public IApplicationContext ApplicationContext { get; private set; }

		/// <summary>Cancelled when the server prepares to stop the application.</summary>
		public CancellationToken StopToken => this.stop.Token;

		/// <summary>The application's diagnostics (its logging configuration), set by the application.</summary>
		public Diagnostics.VaultApplicationDiagnostics Diagnostics { get; set; }

		public override void Initialize(IOperationContext operationContext, IApplicationContext applicationContext)
		{
			this.ApplicationContext = applicationContext;
			this.CreateServices(operationContext);
		}

		/// <summary>Creates the services <see cref="ApplicationBase.Services"/> gives.</summary>
		protected abstract void CreateServices(IOperationContext operationContext);

		public override void PrepareToStop(IOperationContext operationContext, IApplicationContext applicationContext)
		{
			this.stop.Cancel();
		}

		/// <summary>The host keeps the application as long as it runs: no lease expiry.</summary>
		public override object InitializeLifetimeService() => null;
	}

	/// <summary>A configured instance of a service: its ID and its configuration.</summary>
	public class ConfiguredInstanceData<TConfiguration>
	{
		public ConfiguredInstanceData(string instanceId, TConfiguration configuration)
		{
			this.InstanceId = instanceId;
			this.Configuration = configuration;
		}

		public string InstanceId { get; }
		public TConfiguration Configuration { get; }
	}
}
