/*
 * Abstract base that owns one V8ScriptEngine, runs a script in it and disposes it. Run executes
 * the text as a plain script and rewraps any ScriptEngineException with the script's type and
 * name. Dispose releases the engine once, and any later Run call throws ObjectDisposedException.
 */
using Microsoft.ClearScript;
using Microsoft.ClearScript.JavaScript;
using Microsoft.ClearScript.V8;
using System;


namespace VAF.ClearScriptV8.Script
{
	public abstract class Engine : IEngine
	{
		protected V8ScriptEngine engine { get; private set; }
		public bool ShowStack { get; set; } = true;
		
		private bool isDisposed;


		protected Engine(V8ScriptEngine v8Engine)
		{
			if (v8Engine == null) throw new ArgumentNullException(nameof(v8Engine));
			this.engine = v8Engine;
		}


		public virtual void Run(ScriptExecutionOptions options)
		{
			if (options == null) throw new ArgumentNullException(nameof(options));
			if (this.isDisposed) throw new ObjectDisposedException(this.GetType().Name);


			try
			{
				this.engine.Execute(options.Script);
			}
			catch (ScriptEngineException ex)
			{
				var msg = $"{options.Type} script '{options.Name}' threw an exception:\n" +
					ex.Message;

				// With ShowStack on, ErrorDetails is appended after the message rather than
				// replacing it.
				if (ShowStack && ex.ErrorDetails != null)
					msg += ex.ErrorDetails;

				throw new Exception(msg, ex);
			}
		}


		public virtual void Dispose()
		{
			if (!this.isDisposed)
			{
				this.engine?.Dispose();
				this.engine = null;
				this.isDisposed = true;
			}
		}
	}
}
