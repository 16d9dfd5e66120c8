/*
 * Creates a state object for a vault and instance id and runs its two setup calls before returning
 * it.
 */
using CyviRel.AinoMetadataBulk.BatchProcessor.Components.State;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRelAPI;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Components
{
    public class AmbInstanceStateFactory : IInstanceStateFactory<AmbInstanceState>
    {
        public AmbInstanceState Create(Vault vault, string instanceId)
        {
            var state = new AmbInstanceState(vault, instanceId);
            // Restart handling runs before collections are initiated on each new state.
            state.RestartTriggered();
            state.InitiateCollections();
            return state;
        }
    }
}
