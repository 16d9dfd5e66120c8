using System;


namespace VAF.ClearScriptV8.Script
{
	/// <summary>
	/// Encapsulates an engine pool and provides script execution via modular engines.
	/// </summary>
	public class ModularScriptRunner
	{
		private EnginePool pool;
		
		public ModularScriptRunner(EnginePool pool)
		{
			if (pool == null) throw new ArgumentNullException(nameof(pool));

			this.pool = pool;
		}


		public void Run(ScriptExecutionOptions options)
		{
			// The engine is disposed after one run and never returned to the pool, so every run
			// gets a fresh engine.
			using (var engine = this.pool.TakeEngine())
			{
				engine.Run(options);
			}
		}
	}
}
