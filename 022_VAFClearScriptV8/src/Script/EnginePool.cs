using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;


namespace VAF.ClearScriptV8.Script
{
	/// <summary>
	/// Provides caching and asynchronous filling capabilities for engine instances.
	/// </summary>
	public class EnginePool : IDisposable
	{
		/// <summary>
		/// A bag gives no ordering; any idle engine may be handed out.
		/// </summary>
		private ConcurrentBag<IEngine> engines = new ConcurrentBag<IEngine>();
		private IEngineBuilder builder;
		private bool isDisposed;

		/// <summary>
		/// Maximum number of engines held by this pool.
		/// </summary>
		public int MaxCapacity { get; set; }

		/// <summary>
		/// Current number of engines created.
		/// </summary>
		public int CurrentSize => engines.Count;

		/// <summary>
		/// Refilling stops once the pool is disposed, so background fills end after Dispose.
		/// </summary>
		private bool NeedsFilling => !isDisposed && engines.Count < this.MaxCapacity;


		public EnginePool(IEngineBuilder builder, int maxCapacity)
		{
			if (builder == null) throw new ArgumentNullException(nameof(builder));

			this.builder = builder;
			this.MaxCapacity = maxCapacity;
			// Fills in the background so construction does not wait for V8 engines to start.
			this.StartFilling();
		}
		

		/// <summary>
		/// Gets a new or an existing engine instance.
		/// </summary>
		public IEngine TakeEngine()
		{
			// A taken engine is replaced in the background; an empty pool builds one on the
			// caller's thread instead.
			if (this.engines.TryTake(out var engine))
			{
				Task.Run(() => {
					this.Fill();
				});

				return engine;
			}
			else
			{
				return CreateEngine();
			}
		}


		private IEngine CreateEngine()
		{
			return this.builder.Build();
		}


		private void StartFilling()
		{
			if (this.NeedsFilling)
			{
				Task.Run(() => {
					this.Fill();
				});
			}
		}


		private void Fill()
		{
			// Count and Add are not atomic, so concurrent fills can briefly push the pool above
			// MaxCapacity.
			while (NeedsFilling)
			{
				this.engines.Add(CreateEngine());
			}
		}


		private void Drain()
		{
			while (this.engines.TryTake(out var engine))
			{
				engine.Dispose();
			}
		}


		protected virtual void Dispose(bool disposing)
		{
			if (!isDisposed)
			{
				// Set before draining so NeedsFilling turns false and running fills stop adding.
				isDisposed = true;

				if (disposing)
				{
					Drain();
				}

				this.engines = null;
				this.builder = null;
			}
		}


		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
