/*
 * Exports the process-wide Instance bag as "MFiles" from the "mfiles" module; Instance must be set
 * before any engine loads this module, or GetExports throws.
 */
using Microsoft.ClearScript;
using System;
using VAF.ClearScriptV8.Script;


namespace VAF.ClearScriptV8.Script.Modules
{
	public class MFilesModule : ISystemModule
	{
		public static PropertyBag Instance { get; set; }

		public string Path => "mfiles";
		

		public PropertyBag GetExports()
		{
			if(Instance == null)
				throw new Exception($"{nameof(MFilesModule)}.{nameof(Instance)} has not been set.");

			var exports = new PropertyBag(true);
			exports.SetPropertyNoCheck("MFiles", Instance);

			return exports;
		}
	}
}
