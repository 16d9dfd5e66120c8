/*
 * Defines a module identified by a Path string that returns its exports as a PropertyBag.
 */
namespace VAF.ClearScriptV8.Script
{
	using Microsoft.ClearScript;

	public interface ISystemModule
	{
		string Path { get; }

		PropertyBag GetExports();
	}
} 
