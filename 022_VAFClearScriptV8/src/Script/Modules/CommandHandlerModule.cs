/*
 * Exposes the command's request context, its client operations and a log function to scripts
 * through the "mfiles/commands" module.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRelAPI;
using Microsoft.ClearScript;
using System;
using System.Text;

namespace VAF.ClearScriptV8.Script.Modules
{
	public class CommandHandlerModule : ISystemModule
	{
		public string Path => "mfiles/commands";

		private PropertyBag exports;
		private StringBuilder output;
				

		public CommandHandlerModule(
			IConfigurationRequestContext context,
			ClientOperations clientOps,
			StringBuilder output = null
		)
		{			
			exports = new PropertyBag(true);
			exports.SetPropertyNoCheck("context", context);
			exports.SetPropertyNoCheck("clientOps", clientOps);
			this.exports.SetPropertyNoCheck("log", new Action<string>(Log));

			this.output = output;
		}


		/// <summary>
		/// Appends one line per call to the caller's StringBuilder; when no builder was given, log
		/// calls are dropped without error.
		/// </summary>
		private void Log(string msg)
		{
			output?.AppendLine(msg);
		}


		public PropertyBag GetExports()
		{
			return this.exports;
		}
	}
}
