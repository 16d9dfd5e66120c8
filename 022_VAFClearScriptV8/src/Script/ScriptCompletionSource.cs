using Microsoft.ClearScript;
using System;
using System.Threading.Tasks;


namespace VAF.ClearScriptV8.Script
{
	/// <summary>
	/// Supports completion with <see cref="TaskCompletionSource{TResult}"/>.
	/// </summary>
	public class ScriptCompletionSource
	{
		/// <summary>
		/// Stays null until a script asks for a completion callback.
		/// </summary>
		private TaskCompletionSource<object> source { get; set; }
		public bool AsyncCompletionRequested => this.source != null;
		

		/// <summary>
		/// Gets a script completion callback for asynchronous code in scripts.
		/// </summary>
		public Action GetCompletionCallback()
		{
			// Repeated calls share one completion source.
			if (this.source == null)
				this.source = new TaskCompletionSource<object>();

			// Calling the returned callback twice throws, because SetResult can complete a task
			// only once.
			return new Action(() => { this.source.SetResult(true); });
		}


		public void WaitForCompletion()
		{
			// Returns at once when no callback was ever requested.
			if (this.source != null)
			{
				this.source.Task.GetAwaiter().GetResult();
			}
		}
	}
}
