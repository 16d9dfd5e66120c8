/*
 * Extends ISystemModule with a method that returns initialization script text.
 */
namespace VAF.ClearScriptV8.Script
{
	public interface ISelfInitializingSystemModule : ISystemModule
	{
		string GetInitializationScript();
	}
}
