/*
 * Enumerates script kinds; the default value is Undefined.
 */
namespace VAF.ClearScriptV8.Script
{
	public enum ScriptType
	{
		Undefined,
		EventHandler,
		ExtensionMethod,
		Command
	}
}
