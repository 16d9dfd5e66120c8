/*
 * Creates a V8 script engine whose flags come from an engine definition.
 */
using Microsoft.ClearScript.Util;
using Microsoft.ClearScript.V8;
using VAF.ClearScriptV8.Conf;

namespace VAF.ClearScriptV8
{
	internal class EngineFactory
	{
		public V8ScriptEngine CreateEngineForCommandScript( EngineDefinition engineDef ) =>
			new V8ScriptEngine( engineDef.GetFlags() );
	}
}
