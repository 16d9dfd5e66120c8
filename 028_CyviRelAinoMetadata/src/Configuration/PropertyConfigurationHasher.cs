using CyviRel.AinoMetadata.Dashboard.Models;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace CyviRel.AinoMetadata.Configuration
{
	/// <summary>
	/// Caching hasher for property configuration.
	/// </summary>
	/// <remarks>
	/// This class exists not to hash the configuration every time when we need to hash it.
	/// A new instance should be created for every request so that no memory leaks happen.
	/// </remarks>
	public class PropertyConfigurationHasher : IDisposable
	{
		/// <summary>
		/// Underlying hash algorithm.
		/// </summary>
		private readonly HashAlgorithm hashAlgorithm = SHA256.Create();

		/// <summary>
		/// Dictionary for storing and querying pre-calculated configuration hashes.
		/// </summary>
		private readonly Dictionary<PropertyConfiguration, string> propertyConfigurationHashCache = new Dictionary<PropertyConfiguration, string>();

		/// <summary>
		/// Is this instance disposed.
		/// </summary>
		private bool disposed;

		/// <summary>
		/// Gets a hash of the configuration.
		/// </summary>
		/// <param name="propertyConfiguration">The configuration to hash.</param>
		/// <returns>Base-64 encoded configuration.</returns>
		public string GetPropertyConfigurationHash(PropertyConfiguration propertyConfiguration)
		{
			// The cache is keyed by the configuration's equality and hash code. Hashing itself
			// uses ToString, so both must reflect the same content.
			if (this.propertyConfigurationHashCache.TryGetValue(propertyConfiguration, out var configurationHash))
				return configurationHash;

			// The result is SHA-256 over the UTF-8 text of the configuration, giving a
			// 44-character Base64 string.
			configurationHash = Convert.ToBase64String(
				this.hashAlgorithm.ComputeHash(Encoding.UTF8.GetBytes(propertyConfiguration.ToString())));

			// The cache has no size limit, which is why the class comment asks for a short-lived
			// instance per request.
			this.propertyConfigurationHashCache[propertyConfiguration] = configurationHash;

			return configurationHash;
		}

		/// <summary>
		/// Disposes resources.
		/// </summary>
		/// <param name="disposing">True if disposing. False if being destructed by GC.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (this.disposed)
				return;

			if (disposing)
				this.hashAlgorithm.Dispose();

			this.disposed = true;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
