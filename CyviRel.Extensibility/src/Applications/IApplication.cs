using System.Collections.Generic;

namespace CyviRel.Extensibility.Applications
{
	/// <summary>
	/// A vault application as the connector host runs it: initialized with its context, asked for its services.
	/// </summary>
	public interface IApplication
	{
		void Initialize(IOperationContext operationContext, IApplicationContext applicationContext);

		void Reinitialize(IOperationContext operationContext, IApplicationContext applicationContext);

		void Uninitialize(IOperationContext operationContext, IApplicationContext applicationContext);

		/// <summary>The services the application exposes (repository connectors, intelligence services, ...), or null.</summary>
		IEnumerable<IService> Services { get; }
	}

	/// <summary>
	/// Base class of vault applications. The host creates the application in the application's own domain and calls
	/// it through a proxy, so it lives as long as the host keeps it.
	/// </summary>
	public abstract class ApplicationBase : System.MarshalByRefObject, IApplication
	{
		public abstract void Initialize(IOperationContext operationContext, IApplicationContext applicationContext);

		/// <summary>Called when the vault's metadata structure changed.</summary>
		public virtual void Reinitialize(IOperationContext operationContext, IApplicationContext applicationContext)
		{
		}

		public virtual void Uninitialize(IOperationContext operationContext, IApplicationContext applicationContext)
		{
		}

		public virtual IEnumerable<IService> Services => null;

		/// <summary>Called before the server stops the application.</summary>
		public virtual void PrepareToStop(IOperationContext operationContext, IApplicationContext applicationContext)
		{
		}

		/// <summary>An action of the vault (named by the server) the application may react to.</summary>
		public virtual void NotifyVaultAction(IOperationContext operationContext, string action, string data)
		{
		}
	}

	/// <summary>A service told when the vault's services are connected to each other and when they are no longer.</summary>
	public interface IInterconnectedService
	{
		void Connect(IOperationContext operationContext);

		void Disconnect(IOperationContext operationContext);
	}

	/// <summary>
	/// Context of a call into an application.
	/// </summary>
	public interface IOperationContext
	{
		/// <summary>The vault of the transaction in progress, or null.</summary>
		CyviRelAPI.Vault TransactionVault { get; }
	}

	/// <summary>
	/// What the host tells an application about itself.
	/// </summary>
	public interface IApplicationContext
	{
		ApplicationInfo ApplicationInfo { get; }
		System.Guid Guid { get; }
		string Name { get; }
		/// <summary>The application's folder.</summary>
		string Path { get; }
		string TempPath { get; }
		string LogPath { get; }
		string LogPathRoot { get; }
		string LicenseCode { get; }
		CyviRelAPI.Vault PermanentVault { get; }
		IServerAccess ServerAccess { get; }
	}

	/// <summary>
	/// A service an application exposes to the server.
	/// </summary>
	public interface IService
	{
		System.Guid Guid { get; }
		string Name { get; }
	}

	/// <summary>
	/// A target of vault extension methods: "instance" names the configured instance, "method" the method.
	/// </summary>
	public interface IExtensionMethodTarget
	{
		string ExecuteExtensionMethod(IOperationContext operationContext, string instance, string method, string input);

		/// <summary>May the caller of the operation run the method on the instance?</summary>
		bool CheckExtensionMethodAccess(IOperationContext operationContext, string instance, string method);
	}
}
