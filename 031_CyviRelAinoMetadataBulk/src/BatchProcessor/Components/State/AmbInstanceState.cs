/*
 * Ties an instance to its own evaluation and scenario state types, each carrying batch tracking.
 * The typed properties cast the base ones and yield null if either was replaced by another type.
 */
using CyviRel.BatchProcessor.Components.State;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRelAPI;
using System;
using System.Xml.Serialization;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Components.State
{
    [Serializable]
    public class AmbInstanceState : CommonInstanceState
    {
        public AmbScenarioState AmbScenarioState => ScenarioState as AmbScenarioState;
        public AmbEvaluationState AmbEvaluationState => EvaluationState as AmbEvaluationState;

        public AmbInstanceState(Vault vault, string instanceId) : base(vault, instanceId)
        {
            EvaluationState = new AmbEvaluationState(vault, instanceId);
            ScenarioState = new AmbScenarioState(vault, instanceId);
        }
    }
}
