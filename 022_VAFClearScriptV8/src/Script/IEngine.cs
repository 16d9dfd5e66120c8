/*
 * Defines a disposable engine that runs with the given ScriptExecutionOptions.
 */
namespace VAF.ClearScriptV8.Script
{
	using System;
	using Microsoft.ClearScript;

	public interface IEngine : IDisposable
	{
		void Run(ScriptExecutionOptions options);
	}
}
