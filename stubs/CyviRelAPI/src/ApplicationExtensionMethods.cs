// Stand-in for the vault server's COM API (see README): calls of a vault application's extension methods by the
// application, its service (extension) and instance, as the server dispatches them to the application host; the
// server that hosts the applications sets the dispatcher. The server's cloud-management settings.
using System;
using System.Linq;

namespace CyviRelAPI
{
	public partial class VaultStore
	{
		/// <summary>The server's dispatch of an application's extension method: session, application, extension, instance, method, input; answers the output.</summary>
		public Func<Vault, string, string, string, string, string, string> ApplicationExtensionMethodDispatcher { get; set; }
	}

	public partial class VaultExtensionMethodOperations
	{
		public string ExecuteVaultExtensionMethodEx(string applicationGuid, string extension, string instance, string method, string input)
		{
			var dispatcher = Store.ApplicationExtensionMethodDispatcher
				?? throw new InvalidOperationException("No application host serves the vault's application extension methods.");
			return dispatcher(vault, applicationGuid, extension, instance, method, input);
		}
	}

	public class CloudManagementApiConfiguration
	{
		/// <summary>The GUID of the server the cloud management knows.</summary>
		public string ServerGUID { get; set; }
	}

	public class VaultCloudManagementApiOperations : VaultOperations
	{
		public VaultCloudManagementApiOperations(Vault vault) : base(vault)
		{
		}

		/// <summary>The current server's identity (the server attachment marked current).</summary>
		public CloudManagementApiConfiguration GetCloudManagementApiConfiguration() =>
			new CloudManagementApiConfiguration { ServerGUID = vault.GetVaultServerAttachments().Cast<VaultServerAttachment>().FirstOrDefault(a => a.IsCurrent)?.ServerID };
	}

	public partial class Vault
	{
		public VaultCloudManagementApiOperations CloudManagementApiOperations => new VaultCloudManagementApiOperations(this);
	}
}
