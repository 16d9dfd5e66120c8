using CyviRel.BatchProcessor.Components.State;
using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Components.State
{
    /// <summary>
    /// Represents the state of one execution of metadata batch job
    /// </summary>
    public class AmbScenarioState : ScenarioState
    {
        /// <summary>
        /// The scenario keeps counters separate from the evaluation's, because each wraps its own
        /// namespace.
        /// </summary>
        public MetadataBatchesState MetadataBatches { get; }

        public AmbScenarioState(Vault vault, string instanceId) : base(vault, instanceId)
        {
            MetadataBatches = new MetadataBatchesState(vault, Namespace);
        }

        /// <summary>
        /// Increment the number of jobs that will be executed. Thread-safe.
        /// </summary>
        /// <param name="count">Number of jobs</param>
        public void IncrementJobTotal(uint count, ILogger logger)
        {
            MetadataBatches.IncrementJobTotal(count, logger);
        }

        /// <summary>
        /// Increment the number of jobs that have been executed. Thread-safe.
        /// </summary>
        /// <param name="count">Number of jobs</param>
        public void IncrementJobActual(uint count, ILogger logger)
        {
            MetadataBatches.IncrementJobActual(count, logger);
        }

        public override void ClearScenario()
        {
            // Stored batch data is removed before the base class clears the remaining scenario
            // data.
            MetadataBatches.Clear();
            base.ClearScenario();
        }

        public override void Reset()
        {
            // Reset goes through ClearScenario so the batch entries in the vault are removed, not
            // just the base state.
            ClearScenario();
            base.Reset();
        }
    }
}
