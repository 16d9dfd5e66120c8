using CyviRel.BatchProcessor.Components.State;
using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;
using Polly;
using System.Xml.Serialization;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Components.State
{
    /// <summary>
    /// Represents the state of one execution of metadata batch job
    /// </summary>
    public class AmbEvaluationState : EvaluationState
    {
        /// <summary>
        /// Each evaluation keeps its own job counters and batch ids, stored under this state's
        /// namespace so they never mix with the scenario's.
        /// </summary>
        public MetadataBatchesState MetadataBatches { get; }

        public AmbEvaluationState(Vault vault, string instanceId) : base(vault, instanceId)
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
            // Batch state is cleared before the base scenario data so both are empty together when
            // the base clear completes.
            MetadataBatches.Clear();
            base.ClearScenario();
        }

        public override void Reset()
        {
            // Reset clears the scenario data first, including the batch counters, then lets the
            // base class reset the rest.
            ClearScenario();
            base.Reset();
        }
    }
}
