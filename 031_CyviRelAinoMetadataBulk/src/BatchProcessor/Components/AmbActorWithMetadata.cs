/*
 * Writes AI suggestions onto a vault object as property values tagged as set by the application.
 * Act calls the inherited Rehearse, which uses the overridden FilterSuggestionsByScenario, and
 * then keeps only the values that still need setting. A checked-out object gets a queued directive
 * through AddToTaskQueue instead of a write. Otherwise the inherited SetMetadata checks the object
 * out and calls the overridden SetProperties, which may add a review property before the base
 * write. Null from Act means nothing was written now: skipped, cancelled, queued or failed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using CyviRel.AinoMetadataBulk.BatchProcessor.Configuration;
using CyviRel.AinoMetadataBulk.BatchProcessor.Scenarios;
using CyviRel.AinoMetadataBulk.Helpers;
using CyviRel.BatchProcessor.Components;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRel.BatchProcessor.Configuration.Interfaces;
using CyviRel.BatchProcessor.Helpers;
using CyviRel.BatchProcessor.Helpers.Directives;
using CyviRel.BatchProcessor.Models;
using CyviRel.Extensibility.IntelligenceServices;
using CyviRel.VAF.Common;
using CyviRel.VAF.Configuration.Logging;
using CyviRelAPI;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Components
{
	/// <summary>
	/// The actor of the metadata-carrying feature (AI380_OVPV_META): as <see cref="AmbActor"/>, with values that
	/// say the application set them; where the object cannot be written now, the write is queued.
	/// </summary>
	class AmbActorWithMetadata : ActorWithMetametadata
	{
		public Application AmbApplication => Application as Application;

		public AmbActorWithMetadata(
			AmbInstanceModel instanceModel,
			Application application,
			Dictionary<int, PropertyDef> cachedPropertyDefs,
			Dictionary<int, int[]> cachedClassWorkflows) : base(instanceModel, application, cachedPropertyDefs, cachedClassWorkflows)
		{
		}

		/// <summary>
		/// Called from the inherited Rehearse with the instance's configuration, cast here to
		/// AmbConfiguration; its scenario configuration filters against the vault and the object's
		/// current version.
		/// </summary>
		protected override MetadataResult FilterSuggestionsByScenario(Vault vault, MetadataResult metadataResult, ObjectVersionAndProperties ovaps, IBatchConfiguration config)
		{
			AmbConfiguration batchConfig = config as AmbConfiguration;
			return AinoMetadataScenarioConfiguration.FilterSuggestions(vault, metadataResult, ovaps, batchConfig.AinoMetadataScenarioConfiguration);
		}

		/// <summary>Writes the suggestions' values to the object (or queues the write); null where nothing was written.</summary>
		public ObjectVersionAndPropertiesWithMetadata Act(Vault vault, IInstanceModel instanceModel,
			MetadataResult metadataresult, ObjectVersionAndProperties objectVersionAndProperties,
			ILoggingContext parentLoggingContext, string batchId, string jobId)
		{
			// Without a configuration there is no OverwriteValues setting to read below, so
			// nothing is rehearsed or written.
			if (instanceModel.ConfigCanBeNull == null)
				return null;

			var values = Rehearse(vault, instanceModel, metadataresult, objectVersionAndProperties, parentLoggingContext);
			var current = objectVersionAndProperties.Properties;
			// Each value is tested alone against the object's current properties and the overwrite
			// setting. It is kept only when GetPropertyValuesToSet returns at least one value for
			// it; both out results are discarded.
			var toSet = values.Cast<PropertyValueWithMetadata>()
				.Where(v => SuggestionFilteringHelper.GetPropertyValuesToSet(new List<PropertyValue> { v.ToPropertyValue() }, current, instanceModel.ConfigCanBeNull.OverwriteValues, out _, out _).Count > 0)
				.ToList();
			if (toSet.Count == 0)
			{
				parentLoggingContext?.Info("No changes to apply - suggestions are already on metadata card.");
				return null;
			}
			// Cancellation is checked after filtering but before any queueing or vault write.
			if (instanceModel.CancellationTokenSource.Token.IsCancellationRequested)
				return null;
			// A checked-out object is not checked out again here: its write goes to the queue and
			// Act answers null.
			if (vault.ObjectOperations.IsObjectCheckedOut(objectVersionAndProperties.ObjVer.ObjID, true))
			{
				parentLoggingContext?.Info("The object is checked out: the write is queued.");
				AddToTaskQueue(instanceModel, objectVersionAndProperties, toSet, batchId, jobId, parentLoggingContext);
				return null;
			}
			// result stays null when SetMetadata fails, so the caller sees the same null as for a
			// skipped write.
			SetMetadata(vault, instanceModel, objectVersionAndProperties.ObjVer, toSet, instanceModel.ConfigCanBeNull.OverwriteValues, parentLoggingContext, out var result);
			return result;
		}

		private void AddToTaskQueue(IInstanceModel instanceModel, ObjectVersionAndProperties ovap, List<PropertyValueWithMetadata> values,
			string batchId, string jobId, ILoggingContext parentLoggingContext)
		{
			// Without registered concurrent processors nothing is queued and the counter is left
			// unchanged, although Act has already logged the write as queued.
			if (!instanceModel.AreConcurrentProcessorsRegistered)
				return;
			// Each value is serialized with its metadata. The directive also carries the object
			// version string, the overwrite flag and the instance, batch and job it came from.
			var request = new SetMetadataWithMetametadataDirective
			{
				ObjVerString = MFUtils.ObjVerString(ovap.ObjVer),
				ChangedPropertyValues = values.Select(v => new DirectiveHelper.PropertyValueWithMetadataJA().Serialize(v)).ToList(),
				IsOverwrite = instanceModel.ConfigCanBeNull.OverwriteValues,
				InstanceId = instanceModel.InstanceId,
				BatchId = batchId,
				JobId = jobId
			};
			Application.QueueSetMetadata(instanceModel.ConcurrentQueueId, request);
			// Instance state is shared, so the counter is raised under the instance's lock object.
			lock (instanceModel.LockObject)
				instanceModel.State.TotalQueuedOperations++;
			parentLoggingContext?.Info("Queued metadata update task.");
		}

		public override ObjectVersionAndPropertiesWithMetadata SetProperties(Vault vault, ObjVer checkedOutObjVer, PropertyValueWithMetadataArray propertyValues,
			IInstanceModel instanceModel, ILoggingContext loggingContext)
		{
			// Returning null makes the inherited SetMetadata undo the check-out and report
			// failure, so a cancelled run leaves the object unchanged.
			if (instanceModel.CancellationTokenSource.Token.IsCancellationRequested)
				return null;
			var config = instanceModel.ConfigCanBeNull as AmbConfiguration;
			// The helper takes the array by ref and may add a review property, so the base write
			// uses whatever array it leaves. A null configuration passes a null human-in-the-loop
			// configuration.
			HumanInTheLoopHelper.AddReviewPropertyWithMetadataIfNecessary(vault, loggingContext, config?.HilConfiguration, suggestionMappingHelper, ref propertyValues);
			return base.SetProperties(vault, checkedOutObjVer, propertyValues, instanceModel, loggingContext);
		}
	}
}
