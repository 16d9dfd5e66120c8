/*
 * Defines a builder whose Build call produces an IEngine.
 */
namespace VAF.ClearScriptV8.Script
{
	public interface IEngineBuilder
	{
		IEngine Build();
	}
}
