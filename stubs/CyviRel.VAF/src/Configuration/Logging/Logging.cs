// Stand-in for the vault application framework (see README): its logging, whose log manager writes through NLog
// (the applications' loggers by their type's name, a logging context's entries prefixed with the context's name).
using System;

namespace CyviRel.VAF.Configuration.Logging
{
	public interface ILoggingContext : IDisposable
	{
		void Debug(string message);
		void Info(string message);
		void Error(Exception exception);
	}

	public interface ILogger
	{
		void Debug(string message);
		void Info(string message);
		void Error(Exception exception);
		/// <summary>A context whose entries carry its name, until disposed.</summary>
		ILoggingContext BeginLoggingContext(string name);
	}

	public interface ILogManager
	{
		ILogger GetLogger(string name);
	}

	public static class LogManager
	{
		/// <summary>The log manager of the application; none writes nothing.</summary>
		public static ILogManager Current { get; set; }

		public static ILogger GetLogger<T>() => Current?.GetLogger(typeof(T).FullName) ?? NoLogger.Instance;

		private sealed class NoLogger : ILogger, ILoggingContext
		{
			public static readonly NoLogger Instance = new NoLogger();
			public void Debug(string message) { }
			public void Info(string message) { }
			public void Error(Exception exception) { }
			public ILoggingContext BeginLoggingContext(string name) => this;
			public void Dispose() { }
		}
	}
}

namespace CyviRel.VAF.Configuration.Logging.NLog
{
	public class NLogLogManager : ILogManager
	{
		public ILogger GetLogger(string name) => new Logger(global::NLog.LogManager.GetLogger(name), null);

		private sealed class Logger : ILogger, ILoggingContext
		{
			private readonly global::NLog.Logger logger;
			private readonly string context;

			public Logger(global::NLog.Logger logger, string context)
			{
				this.logger = logger;
				this.context = context;
			}

			private string Text(string message) => this.context == null ? message : $"[{this.context}] {message}";
			public void Debug(string message) => this.logger.Debug(this.Text(message));
			public void Info(string message) => this.logger.Info(this.Text(message));
			public void Error(Exception exception) => this.logger.Error(exception, this.Text(exception.Message));
			public ILoggingContext BeginLoggingContext(string name) => new Logger(this.logger, this.context == null ? name : this.context + "/" + name);
			public void Dispose() { }
		}
	}
}

namespace CyviRel.VAF.Configuration.Logging.NLog.Configuration
{
	/// <summary>An application's logging configuration (the framework's defaults).</summary>
	public class NLogLoggingConfiguration
	{
	}
}

namespace CyviRel.VAF.Configuration.ConfigurableAdminApp
{
	/// <summary>Serializes what a configuration command answers the admin tool.</summary>
	public static class ConfigurationManager
	{
		public static string SerializeObject(object owner, object value) => Newtonsoft.Json.JsonConvert.SerializeObject(value);
	}
}
