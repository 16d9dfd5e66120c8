/*
 * Data contract for one command script as set in the configuration editor: its name, description,
 * assets, code, output kind, run timeout and benchmark run count, with editor limits and defaults
 * set by the attributes.
 */
using CyviRel.VAF.Configuration;
using CyviRelAPI;
using System.Runtime.Serialization;


namespace VAF.ClearScriptV8.Conf
{
	[DataContract]
	[JsonConfEditor(NameMember = nameof(Name))]
	public class CommandScriptDefinition
	{
		[DataMember]
		[JsonConfEditor(IsRequired = true)]
		public string Name { get; set; }

		[DataMember]
		[MultilineTextEditor]
		public string Description { get; set; }

		[DataMember]
		public ScriptAssets Assets { get; set; }

		[DataMember]
		[MultilineTextEditor(IsRequired = true)]
		public string Code { get; set; }

		[DataMember]
		[JsonConfEditor(DefaultValue = CommandOutputType.None)]
		public CommandOutputType Output { get; set; }

		/// <summary>
		/// The editor limits this to 1–90 seconds, defaulting to 60;
		/// ScriptExecutionOptions.ForCommandHandlerModule also caps it at 90 with Math.Min, so a
		/// stored 120 still runs as 90.
		/// </summary>
		[DataMember]
		[JsonConfIntegerEditor(Min = 1, Max = 90, DefaultValue = 60, HelpText = "The maximum time in seconds that the script is allowed to run before being terminated.\nThis setting can only be used to enforce a shorter timeout than the engine's. If set to a greater number this will have no effect.")]
		public int Timeout { get; set; } = 60;

		/// <summary>
		/// The editor accepts 1 to 45,000 runs, defaulting to 10.
		/// </summary>
		[DataMember]
		[JsonConfIntegerEditor(Label = "Benchmark Executions", HelpText = "Number of times to execute the command while benchmarking.\n\nTotal benchmark time is restricted by Timeout value. To run longer benchmards, configure a background task.", Min = 1, Max = 45_000, DefaultValue = 10)]
		public int BenchmarkExecutions { get; set; } = 10;
	}
}
