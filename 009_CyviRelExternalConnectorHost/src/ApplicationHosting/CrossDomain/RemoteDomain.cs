using System;
using System.Linq;
using CyviRel.Common.Definitions;

namespace CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain
{
	/// <summary>
	/// Wraps an <see cref="AppDomain"/> with an <see cref="AssemblyResolver"/> and a <see cref="RemoteHost"/>
	/// initialized for communication with other domains.
	/// </summary>
	public class RemoteDomain : MarshalByRefObject, IDisposable
	{
		public static RemoteDomain ConstructRemoteDomain(AppDomain domain, AssemblyResolver assemblyResolver, RemoteHost host)
		{
			return new RemoteDomain(domain, assemblyResolver, host);
		}

		public static RemoteDomain ConstructRemoteDomainForTesting(
			AppDomain domain,
			AssemblyResolver assemblyResolver,
			RemoteHost host,
			params MarshalByRefObject[] objectsToSponsorInTesting)
		{
			return new RemoteDomain(domain, assemblyResolver, host, objectsToSponsorInTesting);
		}

		private RemoteDomain(
			AppDomain domain,
			AssemblyResolver assemblyResolver,
			RemoteHost host,
			// ReSharper disable once ParameterTypeCanBeEnumerable.Local
			params MarshalByRefObject[] objectsToSponsorInTesting)
		{
			this.AppDomain = domain;
			// Wrapped so their leases are sponsored for as long as this object references them.
			this.AssemblyResolver = RemoteRef.Wrap(assemblyResolver);
			this.Host = RemoteRef.Wrap(host);

			// This sponsor's purposes is to keep the test object references safe during .Capture.Close()
			if (objectsToSponsorInTesting.Any())
			{
				this.SponsorForTestingCbn = new Sponsor();
				foreach (var objectToSponsorInTesting in objectsToSponsorInTesting)
					this.SponsorForTestingCbn.Register(objectToSponsorInTesting);
			}
		}

		#region IDisposable

		~RemoteDomain()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool isDisposing)
		{
			// The sponsors are managed objects, so they are released only on explicit Dispose (before the domain
			// is unloaded) and not from the finalizer.
			if (isDisposing)
			{
				this.SponsorForTestingCbn?.Dispose();
				this.AssemblyResolver.Release();
				this.Host.Release();
			}
		}

		#endregion

		public AppDomain AppDomain { get; }
		internal RemoteRef<AssemblyResolver> AssemblyResolver { get; }
		internal RemoteRef<RemoteHost> Host { get; }
		private Sponsor SponsorForTestingCbn { get; }
	}
}
