// Stand-in for the vault application framework (see README): its logging (called members only). Loggers write each
// entry through NLog where the application's log manager is NLog's, else to System.Diagnostics.Trace, and keep the
// latest entries in memory for the logging dashboards.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using CyviRelAPI;

namespace CyviRel.VAF.Configuration.Logging
{
	/// <summary>A logger; the parts of a message are joined.</summary>
	public interface ILogger
	{
		void Trace(params string[] message);
		void Trace(Exception exception, params string[] message);
		void Debug(params string[] message);
		void Debug(Exception exception, params string[] message);
		void Info(params string[] message);
		void Info(Exception exception, params string[] message);
		void Warn(params string[] message);
		void Warn(Exception exception, params string[] message);
		void Error(params string[] message);
		void Error(Exception exception, params string[] message);

		/// <summary>A logger whose entries carry the context's name until it is disposed.</summary>
		ILoggingContext BeginLoggingContext(string name);
	}

	public interface ILoggingContext : ILogger, IDisposable
	{
	}

	/// <summary>The logging system the application's loggers write through.</summary>
	public interface ILogManager
	{
	}

	/// <summary>A logged entry.</summary>
	public class LogEvent
	{
		public DateTime Timestamp { get; set; }
		public string Level { get; set; }
		public string Logger { get; set; }
		public string Message { get; set; }
	}

	/// <summary>The application's log: its loggers and the latest entries.</summary>
	public static class LogManager
	{
		/// <summary>How many of the latest entries are kept.</summary>
		private const int KeptEntries = 1000;

		private static readonly LinkedList<LogEvent> entries = new LinkedList<LogEvent>();

		public static ILogManager Current { get; set; }

		/// <summary>The vault the application logs for (null before Initialize and after Shutdown).</summary>
		public static Vault Vault { get; private set; }

		public static void Initialize(Vault vault) => Vault = vault;

		public static void Shutdown() => Vault = null;

		public static ILogger GetLogger<T>() => GetLogger(typeof(T));

		public static ILogger GetLogger(Type type) => new Logger(type.FullName, null);

		/// <summary>The latest entries, oldest first.</summary>
		public static IList<LogEvent> LatestEntries
		{
			get { lock (entries) return entries.ToList(); }
		}

		internal static void Write(string level, string logger, string context, Exception exception, string[] message)
		{
			var text = string.Concat(message ?? new string[0]);
			if (context != null)
				text = $"[{context}] {text}";
			if (exception != null)
				text = text + Environment.NewLine + exception;
			var entry = new LogEvent { Timestamp = DateTime.UtcNow, Level = level, Logger = logger, Message = text };
			lock (entries)
			{
				entries.AddLast(entry);
				while (entries.Count > KeptEntries)
					entries.RemoveFirst();
			}
			if (Current is NLog.NLogLogManager)
				global::NLog.LogManager.GetLogger(logger).Log(global::NLog.LogLevel.FromString(level), text);
			else
				System.Diagnostics.Trace.WriteLine($"{entry.Timestamp:O} {level} {logger}: {text}");
		}

		private class Logger : ILoggingContext
		{
			private readonly string name;
			private readonly string context;

			public Logger(string name, string context)
			{
				this.name = name;
				this.context = context;
			}

			public void Trace(params string[] message) => Write("Trace", name, context, null, message);
			public void Trace(Exception exception, params string[] message) => Write("Trace", name, context, exception, message);
			public void Debug(params string[] message) => Write("Debug", name, context, null, message);
			public void Debug(Exception exception, params string[] message) => Write("Debug", name, context, exception, message);
			public void Info(params string[] message) => Write("Info", name, context, null, message);
			public void Info(Exception exception, params string[] message) => Write("Info", name, context, exception, message);
			public void Warn(params string[] message) => Write("Warn", name, context, null, message);
			public void Warn(Exception exception, params string[] message) => Write("Warn", name, context, exception, message);
			public void Error(params string[] message) => Write("Error", name, context, null, message);
			public void Error(Exception exception, params string[] message) => Write("Error", name, context, exception, message);

			public ILoggingContext BeginLoggingContext(string name) =>
				new Logger(this.name, this.context == null ? name : this.context + " / " + name);

			public void Dispose()
			{
			}
		}
	}
}

namespace CyviRel.VAF.Configuration.Logging.NLog
{
	/// <summary>The log manager of applications that log through NLog.</summary>
	public class NLogLogManager : ILogManager
	{
	}
}

namespace CyviRel.VAF.Configuration.Logging.NLog.Configuration
{
	/// <summary>An application's logging configuration (the targets the NLog log manager writes to).</summary>
	[System.Runtime.Serialization.DataContract]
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
