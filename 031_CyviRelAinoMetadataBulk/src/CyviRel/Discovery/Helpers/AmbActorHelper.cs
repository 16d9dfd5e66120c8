using System;
using System.Linq;
using CyviRel.AinoMetadataBulk.BatchProcessor.Components;
using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;

namespace CyviRel.Discovery.Helpers
{
    /// <summary>
    /// Additional helper methods for actors
    /// </summary>
    public static class AmbActorHelper
    {
        /// <summary>
        /// Set metadata to an object using actor from the actor pool.
        /// </summary>
        /// <param name="vault">M-Files vault.</param>
        /// <param name="instanceModel">The application instance model.</param>
        /// <param name="parentLoggingContext">Parent logging context.</param>
        /// <param name="objVer">Object version.</param>
        /// <param name="changedPropertyValues">Changed property values.</param>
        /// <param name="actor">The actor.</param>
        /// <param name="ovewriteExistingValues">If <c>true</c>, existing values are overwritten, otherwise only empty values are set.</param>
        /// <returns>The updated object version and properties or <c>null</c> in case of failure.</returns>
        internal static ObjectVersionAndProperties SetMetadata(Vault vault,
                                                               AmbInstanceModel instanceModel, ILoggingContext parentLoggingContext,
                                                               ObjVer objVer, System.Collections.Generic.List<PropertyValue> changedPropertyValues,
                                                               BatchProcessor.Components.Actor actor, bool ovewriteExistingValues)
        {
            // A missing actor is logged at trace level only; the failure is reported by the error
            // log below, because success stays false.
            parentLoggingContext?.Debug($"Setting metadata.");

            bool success = false;
            ObjectVersionAndProperties result = null;
            // Without an actor, success stays false, so the method returns null rather than
            // throwing.
            if (actor is not null)
            {
                success = actor.SetMetadata(vault, instanceModel, objVer, changedPropertyValues,
                                            ovewriteExistingValues, parentLoggingContext,
                                            out result);
            }
            else
            {
                parentLoggingContext?.Trace($"Actor is not set up.");
            }

            // A false return from the actor is treated as failure even when it produced a result,
            // so callers only ever see a result from a call that reported success.
            if (!success)
            {
                parentLoggingContext?.Error($"Failed to set metadata.");
                return null;
            }

            // Success with a null result also yields null, so callers cannot tell that case apart
            // from a failure by the return value alone.
            if (result is not null)
            {
                parentLoggingContext?.Debug($"Metadata updated successfully.");
                return result;
            }

            return null;
        }

        /// <summary>
        /// Set metadata to an object using actor from the actor pool.
        /// </summary>
        /// <param name="vault">M-Files vault.</param>
        /// <param name="instanceModel">The application instance model.</param>
        /// <param name="parentLoggingContext">Parent logging context.</param>
        /// <param name="objVer">Object version.</param>
        /// <param name="changedPropertyValues">Changed property values.</param>
        /// <param name="actor">The actor.</param>
        /// <param name="ovewriteExistingValues">If <c>true</c>, existing values are overwritten, otherwise only empty values are set.</param>
        /// <returns>The updated object version and properties or <c>null</c> in case of failure.</returns>
        internal static ObjectVersionAndPropertiesWithMetadata SetMetadataWithMetadata(Vault vault, AmbInstanceModel instanceModel,
                                                                                       ILoggingContext parentLoggingContext, ObjVer objVer, System.Collections.Generic.List<PropertyValueWithMetadata> changedPropertyValues,
                                                                                       BatchProcessor.Components.ActorWithMetametadata actor, bool ovewriteExistingValues)
        {
            // Same flow as SetMetadata, but for values that carry metadata and the matching actor
            // type.
            parentLoggingContext?.Debug($"Setting metadata.");

            bool success = false;
            ObjectVersionAndPropertiesWithMetadata result = null;
            if (actor is not null)
            {
                success = actor.SetMetadata(vault, instanceModel, objVer, changedPropertyValues,
                                            ovewriteExistingValues, parentLoggingContext,
                                            out result);
            }
            else
            {
                parentLoggingContext?.Trace($"Actor is not set up.");
            }

            // A false return from the actor discards any result it produced.
            if (!success)
            {
                parentLoggingContext?.Error($"Failed to set metadata.");
                return null;
            }

            // Success with a null result still returns null, the same as a failure.
            if (result is not null)
            {
                parentLoggingContext?.Debug($"Metadata updated successfully.");
                return result;
            }

            return null;
        }
    }
}
