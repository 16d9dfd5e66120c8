// Stand-in for the vault application framework (see README): logging. Loggers hand their entries to the log
// manager, which keeps the application's latest entries, writes each through NLog where the application's log manager
// is NLog's, and passes it to the enabled targets of the configuration last given to it whose minimum level the entry
// reaches and whose filter (an instance ID) the entry's logger carries; each target keeps its latest entries in
// memory, which the dashboards list.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using CyviRelAPI;
using CyviRel.VAF.Configuration.Logging.Targets;

namespace CyviRel.VAF.Configuration.Logging
{
	public enum LogLevel
	{
		Trace,
		Debug,
		Info,
		Warn,
		Error,
		Fatal
	}

	public interface ILogger
	{
		string Name { get; }
		void Log(LogLevel level, Exception exception, params string[] messageParts);
		ILoggingContext BeginLoggingContext(string context);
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
		void Fatal(params string[] message);
		void Fatal(Exception exception, params string[] message);
	}

	public interface ILoggingContext : ILogger, IDisposable
	{
	}

	/// <summary>One entry as the targets keep it.</summary>
	public class LogEvent
	{
		public DateTime Timestamp { get; set; }
		public LogLevel Level { get; set; }
		public string Logger { get; set; }
		/// <summary>The instance the logger writes for, or null.</summary>
		public string InstanceId { get; set; }
		public string Message { get; set; }
	}

	/// <summary>A logger of a class, optionally for one configured instance, with its logging context.</summary>
	public class Logger : ILoggingContext
	{
		private readonly string context;

		public Logger(string name, string instanceId = null, string context = null)
		{
			Name = name;
			InstanceId = instanceId;
			this.context = context;
		}

		public string Name { get; }
		public string InstanceId { get; }

		public void Log(LogLevel level, Exception exception, params string[] messageParts)
		{
			var message = string.Concat(messageParts ?? new string[0]);
			if (context != null)
				message = context + ": " + message;
			if (exception != null)
				message += (message.Length > 0 ? " " : "") + exception.Message;
			LogManager.Write(new LogEvent { Timestamp = DateTime.UtcNow, Level = level, Logger = Name, InstanceId = InstanceId, Message = message });
		}

		public ILoggingContext BeginLoggingContext(string context) =>
			new Logger(Name, InstanceId, this.context == null ? context : this.context + " > " + context);

		public void Trace(params string[] message) => Log(LogLevel.Trace, null, message);
		public void Trace(Exception exception, params string[] message) => Log(LogLevel.Trace, exception, message);
		public void Debug(params string[] message) => Log(LogLevel.Debug, null, message);
		public void Debug(Exception exception, params string[] message) => Log(LogLevel.Debug, exception, message);
		public void Info(params string[] message) => Log(LogLevel.Info, null, message);
		public void Info(Exception exception, params string[] message) => Log(LogLevel.Info, exception, message);
		public void Warn(params string[] message) => Log(LogLevel.Warn, null, message);
		public void Warn(Exception exception, params string[] message) => Log(LogLevel.Warn, exception, message);
		public void Error(params string[] message) => Log(LogLevel.Error, null, message);
		public void Error(Exception exception, params string[] message) => Log(LogLevel.Error, exception, message);
		public void Fatal(params string[] message) => Log(LogLevel.Fatal, null, message);
		public void Fatal(Exception exception, params string[] message) => Log(LogLevel.Fatal, exception, message);

		public void Dispose()
		{
		}
	}

	/// <summary>The logging system the application's loggers write through.</summary>
	public interface ILogManager
	{
	}

	public static class LogManager
	{
		/// <summary>How many of the application's latest entries are kept.</summary>
		private const int KeptEntries = 1000;

		private static readonly object syncRoot = new object();
		private static readonly LinkedList<LogEvent> entries = new LinkedList<LogEvent>();
		private static LoggingConfiguration configuration;

		public static ILogManager Current { get; set; }

		/// <summary>The vault the application logs for (null before Initialize and after Shutdown).</summary>
		public static Vault Vault { get; private set; }

		public static void Initialize(Vault vault) => Vault = vault;

		public static void Shutdown() => Vault = null;

		/// <summary>The application's latest entries, oldest first.</summary>
		public static IList<LogEvent> LatestEntries
		{
			get { lock (entries) return entries.ToList(); }
		}

		public static ILogger GetLogger<T>() => new Logger(typeof(T).FullName);

		public static ILogger GetLogger(Type type) => new Logger(type.FullName);

		public static ILogger GetLogger(string name, string instanceId = null) => new Logger(name, instanceId);

		public static void UpdateConfiguration(LoggingConfiguration loggingConfiguration)
		{
			lock (syncRoot)
				configuration = loggingConfiguration;
		}

		/// <summary>Empties the targets of the current configuration of the instance's entries.</summary>
		public static void ClearEntries(string instanceId)
		{
			List<ILogTargetConfiguration> targets;
			lock (syncRoot)
				targets = configuration?.GetAllLogTargetConfigurations().ToList() ?? new List<ILogTargetConfiguration>();
			foreach (var target in targets.OfType<LogTargetConfiguration>())
				target.Remove(e => e.InstanceId == instanceId);
		}

		internal static void Write(LogEvent entry)
		{
			lock (entries)
			{
				entries.AddLast(entry);
				while (entries.Count > KeptEntries)
					entries.RemoveFirst();
			}
			if (Current is NLog.NLogLogManager)
				global::NLog.LogManager.GetLogger(entry.Logger).Log(global::NLog.LogLevel.FromString(entry.Level.ToString()), entry.Message);
			List<ILogTargetConfiguration> targets;
			lock (syncRoot)
			{
				if (configuration == null || !configuration.Enabled)
					return;
				targets = configuration.GetEnabledLoggingTargets().ToList();
			}
			foreach (var target in targets.OfType<LogTargetConfiguration>())
				target.Accept(entry);
		}
	}

	public interface ILogTargetConfiguration
	{
		string Name { get; set; }
		bool Enabled { get; set; }
		LogLevel MinimumLogLevel { get; set; }
	}

	[DataContract]
	public abstract class LoggingConfiguration
	{
		[DataMember(Name = "enabled")]
		[JsonConfEditor(Label = "Enabled", DefaultValue = false)]
		public bool Enabled { get; set; }

		public abstract IEnumerable<ILogTargetConfiguration> GetAllLogTargetConfigurations();

		public abstract IEnumerable<ILogTargetConfiguration> GetEnabledLoggingTargets();
	}
}

namespace CyviRel.VAF.Configuration.Logging.Targets
{
	/// <summary>A target that keeps the latest entries that reach it.</summary>
	[DataContract]
	public abstract class LogTargetConfiguration : ILogTargetConfiguration
	{
		private readonly LinkedList<LogEvent> entries = new LinkedList<LogEvent>();

		[DataMember(Name = "name")]
		public string Name { get; set; }

		[DataMember(Name = "enabled")]
		[JsonConfEditor(Label = "Enabled", DefaultValue = true)]
		public bool Enabled { get; set; } = true;

		[DataMember(Name = "minimumLogLevel")]
		[JsonConfEditor(Label = "Minimum log level", DefaultValue = LogLevel.Info)]
		public LogLevel MinimumLogLevel { get; set; } = LogLevel.Info;

		/// <summary>How many entries the target keeps.</summary>
		public int Capacity { get; set; } = 200;

		/// <summary>Whether the entry is this target's (its level and, where the target is an instance's, its instance).</summary>
		protected virtual bool Matches(LogEvent entry) => entry.Level >= MinimumLogLevel;

		internal void Accept(LogEvent entry)
		{
			if (!Matches(entry))
				return;
			lock (entries)
			{
				entries.AddLast(entry);
				while (entries.Count > Capacity)
					entries.RemoveFirst();
			}
		}

		public void Remove(Func<LogEvent, bool> match)
		{
			lock (entries)
				foreach (var entry in entries.Where(match).ToList())
					entries.Remove(entry);
		}

		/// <summary>The kept entries, oldest first.</summary>
		public List<LogEvent> GetEntries()
		{
			lock (entries)
				return entries.ToList();
		}
	}

	[DataContract]
	public class DefaultTargetConfiguration : LogTargetConfiguration
	{
		/// <summary>The instance whose entries the target takes; null takes all.</summary>
		[DataMember(Name = "instanceId")]
		public string InstanceId { get; set; }

		protected override bool Matches(LogEvent entry) =>
			base.Matches(entry) && (InstanceId == null || entry.InstanceId == null || entry.InstanceId == InstanceId);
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
	[DataContract]
	public class NLogLoggingConfiguration : LoggingConfiguration
	{
		public override IEnumerable<ILogTargetConfiguration> GetAllLogTargetConfigurations() => Enumerable.Empty<ILogTargetConfiguration>();

		public override IEnumerable<ILogTargetConfiguration> GetEnabledLoggingTargets() => GetAllLogTargetConfigurations().Where(t => t.Enabled);
	}
}

namespace CyviRel.VAF.Configuration.Logging.NLog.Resources
{
	/// <summary>Marks a logging configuration whose editor labels come from the logging resources.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class UsesNLogResourceManagerAttribute : Attribute
	{
	}
}

namespace CyviRel.VAF.Configuration.Logging
{
	/// <summary>A logger that writes nothing.</summary>
	public class NullLogger : ILoggingContext
	{
		public string Name => "";
		public void Log(LogLevel level, Exception exception, params string[] messageParts) { }
		public ILoggingContext BeginLoggingContext(string context) => this;
		public void Trace(params string[] message) { }
		public void Trace(Exception exception, params string[] message) { }
		public void Debug(params string[] message) { }
		public void Debug(Exception exception, params string[] message) { }
		public void Info(params string[] message) { }
		public void Info(Exception exception, params string[] message) { }
		public void Warn(params string[] message) { }
		public void Warn(Exception exception, params string[] message) { }
		public void Error(params string[] message) { }
		public void Error(Exception exception, params string[] message) { }
		public void Fatal(params string[] message) { }
		public void Fatal(Exception exception, params string[] message) { }
		public void Dispose() { }
	}
}
