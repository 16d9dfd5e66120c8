using System;
using CyviRel.DataTransport;
using CyviRel.Common.Logging;
using NLog;

namespace CyviRel.ReplicationTransport
{
	/// <summary>
	/// Data directory transport initialized with IReplicationTransportConfiguration.TransportConfiguration.
	/// </summary>
	internal struct TransportPlugin : IDisposable
	{
		public static TransportPlugin Create(string localDirectory, string transportConfiguration)
		{
			// The initializer must run first because the logger is named after the plugin name it
			// resolves during initialization.
			var initializer = new TransportInitializer();
			var plugin = initializer.Initialize(localDirectory, transportConfiguration);
			var logger = NLogLoggers.CreateLogwLogger("MFReplicationTransport", initializer.PluginName);
			return new TransportPlugin(plugin, logger);
		}
		
		/// <summary>
		/// Data directory transport.
		/// </summary>
		public IDirectoryTransport Directory { get; }
		
		/// <summary>
		/// Copy-by-new data file transport.
		/// </summary>
		public IFileTransport FileCbn { get; }
		
		/// <summary>
		/// Logger, possibly null.
		/// </summary>
		public Logger Logger { get; }
		
		/// <summary>
		/// Returns true if logger is available, 
		/// so that it is possible to produce debug output.
		/// </summary>
		public bool HasLogger { get { return Logger != null; } }
		
		/// <summary>
		/// Cancels any ongoing file transfer.
		/// </summary>
		public void Cancel()
		{
			if (Directory != null) Directory.Cancel();
		}
		
		/// <summary>
		/// Disposes this tranport and initializes a new with replaced LocalDirectory and TransportConfiguration values. 
		/// Returns the new transport plugin.
		/// </summary>
		public TransportPlugin ReplaceWith(string localDirectory, string transportConfiguration)
		{
			// This transport is disposed before the replacement is created, so a failure in Create
			// leaves no usable transport behind.
			Dispose();
			TransportPlugin newPlugin = Create(localDirectory, transportConfiguration);
			if (newPlugin.HasLogger) newPlugin.Logger.Error("Transport plugin initialized.");
			return newPlugin;
		}

		/// <summary>
		/// Disposes this object.
		/// </summary>
		public void Dispose()
		{
			// Because this is a struct, the flag is set only on this copy; other copies still see
			// disposed as false and will dispose the same plugin and logger again.
			if (disposed) return;
			if (disposablePlugin != null) disposablePlugin.Dispose();
			if (disposableLogger != null) disposableLogger.Dispose();
			disposed = true;
		}
		
		#region Private implementation
		private TransportPlugin(IDirectoryTransport directory, Logger logger)
		{
			disposed = false;
			
			this.Directory = directory;
			// FileCbn is null when the directory transport does not also implement IFileTransport.
			FileCbn = Directory as IFileTransport;
			this.disposablePlugin = Directory as IDisposable;
			
			// The logger is disposed together with the plugin when it implements IDisposable.
			this.Logger = logger;
			this.disposableLogger = Logger as IDisposable;
		}
		
		private bool disposed;
		private IDisposable disposablePlugin;
		private IDisposable disposableLogger;
		#endregion
	}
}
