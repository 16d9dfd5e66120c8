/*
 * Loads an application class from an assembly file by reflection, wraps the new object as an
 * ApplicationBase, hands it a configuration vault if it accepts one, and initializes it. The
 * remote variant first builds a VaultApplicationInfo from the caller's application context. It
 * points that info at this factory's assembly and class and attaches the transaction vault and
 * server access. It then runs the same creation path with that info as the application context.
 */
using CyviRel.Extensibility.Applications;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using CyviRel.ExternalConnectorHost.ApplicationHosting;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.Extensibility.GroundLink;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
	public class GroundApplicationFactory
	{
		readonly string assemblyPath;
		readonly string className;

		/// <summary>
		/// Only the path and class name are stored here; nothing is loaded until a create method
		/// runs.
		/// </summary>
		public GroundApplicationFactory(string appInfoAssemblyPath, string appInfoApplicationClassName)
		{
			assemblyPath = appInfoAssemblyPath;
			className = appInfoApplicationClassName;
		}

		public virtual ApplicationBase CreateAndInitializeApplication(IOperationContext operationContext,
			IApplicationContext applicationContext, 
			CyviRelAPI.Vault configurationVault = null)
		{
			var assembly = Assembly.LoadFrom(assemblyPath);

			// Assembly.CreateInstance returns null when no type with that name exists in the
			// assembly, which the check below turns into an exception.
			var appObject = assembly.CreateInstance(className);

			if (appObject == null)
			{
				throw new Exception("Failed to create instance of class " + className + ".");
			}

			var app = ApplicationBaseProxy.WrapAsNeeded(appObject);


			var alternateVaultConfAware = app as IAlternateVaultConfigurable;

			// The vault is set only when one is given and the wrapped object implements
			// IAlternateVaultConfigurable. It is set before Initialize, so it is already in place
			// when initialization runs.
			if (configurationVault != null && alternateVaultConfAware != null)
			{
				alternateVaultConfAware.SetConfigurationVault(configurationVault);
			}

			app.Initialize(operationContext, applicationContext);
			return app;
		}
		

		public virtual ApplicationBase CreateAndInitializeRemoteApplication(IApplicationContext appContext, 
			IOperationContext operationContext, IServerAccess serverAccess, out VaultApplicationInfo remoteAppContext)
		{
			remoteAppContext = new VaultApplicationInfo(appContext.Guid, appContext.Name, appContext.ApplicationInfo.Version,
				appContext.ApplicationInfo.Description, appContext.ApplicationInfo.Publisher, appContext.ApplicationInfo.MultiServerCompatible,
				assemblyPath, className, appContext.Path,
				appContext.TempPath, appContext.LicenseCode,
				appContext.ApplicationInfo.ApplicationDependencies.Select(dependency
					=> new ApplicationDependency(dependency.Guid, dependency.Name, dependency.Version)).ToList(),
				appContext.LogPath, appContext.LogPathRoot, false
			);
			
			// Also assign the current transaction vault that is used by the server.
			remoteAppContext.PermanentVault = operationContext.TransactionVault;
			remoteAppContext.ServerAccess = serverAccess;
			// The caller's permanent vault becomes the configuration vault. The new info's
			// PermanentVault is the transaction vault assigned above.
			return CreateAndInitializeApplication(operationContext, remoteAppContext, appContext.PermanentVault);
		}
	}
}
