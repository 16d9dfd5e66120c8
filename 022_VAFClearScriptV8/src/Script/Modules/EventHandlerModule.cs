/*
 * Exports the event handler environment as "env" from the "mfiles/event" module, in a bag that
 * scripts can only read.
 */
using CyviRel.VAF.Common;
using CyviRelAPI;
using Microsoft.ClearScript;
using VAF.ClearScriptV8.Script;

namespace VAF.ClearScriptV8.Script.Modules
{
	public class EventHandlerModule : ISystemModule
	{
		public string Path => "mfiles/event";

		private PropertyBag exports;
		

		public EventHandlerModule(EventHandlerEnvironment env)
		{			
			this.exports = new PropertyBag(true);
			this.exports.SetPropertyNoCheck("env", env);
		}
		
		
		public PropertyBag GetExports()
		{
			return this.exports;
		}
	}
}
