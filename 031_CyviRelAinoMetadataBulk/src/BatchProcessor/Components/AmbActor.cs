/*
 * Turns metadata suggestions into property writes for one object version at a time. Act runs the
 * base Rehearse step to stage new values, and SetMetadataOrScheduleTask drops values that need no
 * change and skips checked-out objects. It then tries SetMetadata directly; if that returns no
 * version, AddToTaskQueue sends a SetMetadataDirective to the application's concurrent queue
 * instead. The overridden SetAllProperties, SetProperties and CheckIn add workflow and review
 * properties before writing and stamp the system user as last modifier before check-in. Most steps
 * check the instance's cancellation token, and a null ConfigCanBeNull makes Act and AddToTaskQueue
 * do nothing.
 */
using System;
using System.Collections.Generic;
using CyviRel.BatchProcessor.Components;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRel.BatchProcessor.Components.State;
using CyviRelAPI;
using CyviRel.VAF.Configuration.Logging;
using CyviRel.BatchProcessor.Configuration.Interfaces;
using CyviRel.Extensibility.IntelligenceServices;
using System.Linq;
using CyviRel.VAF.Common;
using CyviRel.BatchProcessor.Helpers.Directives;
using CyviRel.BatchProcessor.Helpers;
using System.Threading;
using CyviRel.BatchProcessor.Configuration;
using System.Diagnostics;
using CyviRel.BatchProcessor.Models;
using CyviRel.AinoMetadataBulk.BatchProcessor.Configuration;
using CyviRel.AinoMetadataBulk.BatchProcessor.Scenarios;
using CyviRel.AinoMetadataBulk.Helpers;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Components
{
	class AmbActor : Actor
	{
		/// <summary>
		/// The `as` cast yields null when the base Application is not of this Application type.
		/// </summary>
		public Application AmbApplication => Application as Application;

		public AmbActor(
			AmbInstanceModel instanceModel, 
			Application application,
			Dictionary<int, PropertyDef> cachedPropertyDefs,
			Dictionary<int, int[]> cachedClassWorkflows) : base(instanceModel, application, cachedPropertyDefs, cachedClassWorkflows)
		{
		}

		/// <summary>
		/// Expects config to be an AmbConfiguration, because only that type carries the scenario
		/// configuration used to filter the suggestions.
		/// </summary>
		protected override MetadataResult FilterSuggestionsByScenario(Vault vault, MetadataResult metadataResult, ObjectVersionAndProperties ovaps, IBatchConfiguration config)
		{
			AmbConfiguration batchConfig = config as AmbConfiguration;
			return AinoMetadataScenarioConfiguration.FilterSuggestions(vault, metadataResult, ovaps, batchConfig.AinoMetadataScenarioConfiguration);
		}

		protected void AddToTaskQueue(
			IInstanceModel instanceModel,
			ObjectVersionAndProperties ovap,
			List<PropertyValue> changedPropertyValues,
			string instanceId,
			ILoggingContext parentLoggingContext,
			string batchId,
			string jobId)
		{
			// The directive needs OverwriteValues from the configuration, so nothing is queued
			// without one.
			if (instanceModel.ConfigCanBeNull == null)
				return;

			var state = instanceModel.State as CommonInstanceState;
			var propertyValues = new List<DirectiveHelper.PropertyValueJA>();

			// Checked before any serialization so that a stopped instance does no further work for
			// this object.
			if (instanceModel.CancellationTokenSource.Token.IsCancellationRequested)
				return;

			// Each changed value is turned into a PropertyValueJA so that the directive can carry
			// it outside the vault's own types.
			foreach (var item in changedPropertyValues)
			{
				propertyValues.Add(new DirectiveHelper.PropertyValueJA().Serialize(item));
			}

			// The ObjVer is broken into its parts, external repository IDs and VersionEx fields
			// included, so the queued directive holds everything needed to address the same
			// version; IsPromotion is true when the object ID is not managed.
			var request = new SetMetadataDirective
			{
				ObjVerString = MFUtils.ObjVerString(ovap.ObjVer),
				ExternalRepositoryName = ovap.ObjVer.ExternalRepositoryName,
				ExternalRepositoryObjectId = ovap.ObjVer.ExternalRepositoryObjectID,
				VersionExExternalRepositoryVersionId = ovap.ObjVer.VersionEx.ExternalRepositoryVersionID,
				VersionExExternalRepositoryVersionSortKey = ovap.ObjVer.VersionEx.ExternalRepositoryVersionSortKey,
				VersionExExternalRepositoryVersionSortKeyAsString = ovap.ObjVer.VersionEx.ExternalRepositoryVersionSortKeyAsString,
				VersionExType = (int)ovap.ObjVer.VersionEx.Type,
				VersionExVersion = ovap.ObjVer.VersionEx.Version,
				IsPromotion = !ovap.ObjVer.ObjID.IsManaged(),

				ChangedPropertyValues = propertyValues,
				IsOverwrite = instanceModel.ConfigCanBeNull.OverwriteValues,
				InstanceId = instanceId,
				BatchId = batchId,
				JobId = jobId
			};

			// The directive is built but dropped when no concurrent processors are registered, and
			// then the queued counter is not incremented either.
			if (!instanceModel.AreConcurrentProcessorsRegistered)
				return;

			Application.QueueSetMetadata(instanceModel.ConcurrentQueueId, request);
			// TotalQueuedOperations is shared instance state, so the increment is made under the
			// instance lock and concurrent actors do not lose counts.
			lock (instanceModel.LockObject)
			{
				// Increment total.
				state.TotalQueuedOperations++;
			}

			parentLoggingContext?.Info("Queued metdata update task.");
		}

		/// <summary>
		/// Returns the written object version when the values were set directly, and null when they
		/// were queued, when nothing was staged, or when the configuration is missing.
		/// </summary>
		public ObjectVersionAndProperties Act(Vault vault, IInstanceModel instanceModel,
			MetadataResult metadataresult, ObjectVersionAndProperties objectVersionAndProperties,
			ILoggingContext parentLoggingContext, string batchId, string jobId)
		{
			if (instanceModel.ConfigCanBeNull == null)
				return null;

			// Only the Rehearse call is timed; the write that follows is measured separately in
			// SetMetadataOrScheduleTask.
			var stopWatch = Stopwatch.StartNew();
			PropertyValues newPropertyValues = base.Rehearse(vault, instanceModel, metadataresult, objectVersionAndProperties, parentLoggingContext);

			stopWatch.Stop();
			if (instanceModel.ConfigCanBeNull.ShowMetricLogs)
			{
				var metric = new Metric
				{
					Server = instanceModel.State.ServerGuid,
					MetricName = "AmbActor.Rehearse",
					ElapsedDuration = stopWatch.ElapsedMilliseconds
				};

				instanceModel.State.Metrics.AddMetric(metric);
			}

			// For example, 3 staged values go on to the write path, while 0 staged values end here
			// with a null result.
			if (newPropertyValues.Count > 0)
			{
				parentLoggingContext?.Info($"{newPropertyValues.Count} properties have been staged.");
				return SetMetadataOrScheduleTask(vault, instanceModel,
					objectVersionAndProperties, newPropertyValues, instanceModel.ConfigCanBeNull, parentLoggingContext, batchId, jobId);
			}
			else
			{
				parentLoggingContext?.Debug("Skipping: 0 properties to stage.");
				return null;
			}
		}

		protected ObjectVersionAndProperties SetMetadataOrScheduleTask(
			Vault vault, 
			IInstanceModel instanceModel, 
			ObjectVersionAndProperties ovap,
			PropertyValues newPropertyValues,
			IBatchConfiguration config,
			ILoggingContext parentLoggingContext,
			string batchId,
			string jobId)
		{
			var overwrite = config.OverwriteValues;
			var currentPropertyValues = ovap.Properties;
			List<PropertyValue> propertyValueList = new List<PropertyValue>();
			// The staged values are copied into a List because the filtering helper takes a list
			// rather than the PropertyValues collection.
			foreach (PropertyValue newPropertyValue in newPropertyValues)
			{
				propertyValueList.Add(newPropertyValue);
			}

			// Compares the staged values with the object's current properties under the overwrite
			// setting and returns the ones still to be written; both count outputs are discarded.
			PropertyValues propertyValues = SuggestionFilteringHelper.GetPropertyValuesToSet(propertyValueList, currentPropertyValues, overwrite, out long _, out long _);

			var propertyValueListAsList = new List<PropertyValue>();
			foreach (PropertyValue myValue in propertyValues)
			{
				propertyValueListAsList.Add(myValue);
			}

			// An empty result means the suggestions already match the metadata card, so no write
			// or queue happens.
			if (propertyValueListAsList.Any())
			{
				try
				{
					// If instance got stopped - stop looping and exit
					if (instanceModel.CancellationTokenSource.Token.IsCancellationRequested)
						return null;

					// Check if this object is checked out to another user - don't process if so
					if (vault.ObjectOperations.IsObjectCheckedOut(ovap.ObjVer.ObjID, true))
					{
						// NUL characters in the JSON form of the object ID are replaced with
						// spaces so that the log line stays readable.
						var info = $"Found a object which is in checked out state. " +
							$"(Object: {ovap.ObjVer.ObjID.ToJSON().Replace('\0', ' ')}). " +
							$"Metadata values can not be set for an object in this state.";

						parentLoggingContext?.Info($"{info}");
						return null;
					}

					// Started before the second cancellation check, so the metric mainly covers
					// the SetMetadata call.
					var stopWatch = Stopwatch.StartNew();
					// If instance got stopped - stop looping and exit
					if (instanceModel.CancellationTokenSource.Token.IsCancellationRequested)
						return null;

					// Set values, or queue for setting.
					SetMetadata(vault, instanceModel, ovap.ObjVer,
							propertyValueListAsList, instanceModel.ConfigCanBeNull.OverwriteValues, parentLoggingContext,
							out ObjectVersionAndProperties setOvap);

					stopWatch.Stop();
					if (instanceModel.ConfigCanBeNull.ShowMetricLogs)
					{
						var metric = new Metric
						{
							Server = instanceModel.State.ServerGuid,
							MetricName = "AmbActor.SetMetadataOrScheduleTask",
							ElapsedDuration = stopWatch.ElapsedMilliseconds
						};

						instanceModel.State.Metrics.AddMetric(metric);
					}

					// A non-null setOvap means the values were written directly; only a null
					// result falls through to queuing.
					if (setOvap != null)
						return setOvap;

					parentLoggingContext?.Info($"Sending metadata update task - {propertyValueListAsList.Count} properties to change.");
					AddToTaskQueue(instanceModel, ovap, propertyValueListAsList, instanceModel.InstanceId, parentLoggingContext, batchId, jobId);
				}
				catch (ThreadAbortException)
				{
					// The abort ends the work for this object without recording an error; in .NET
					// Framework the runtime rethrows a ThreadAbortException at the end of the
					// catch block.
					return null;
				}
				catch (Exception ex)
				{
					// Any other failure is recorded against the object ID on the instance model
					// and is not rethrown, so the batch moves on and the method returns null.
					instanceModel.AddError(ovap.ObjVer.ObjID, ex);
				}
			}
			else
			{
				parentLoggingContext?.Info($"No changes to apply - suggestions are already on metadata card.");
			}
			// Null is returned on every path except a direct write.
			return null;
		}

		/// <summary>
		/// Overwrite path: adds the workflow and review properties to the collection by ref, then
		/// writes the whole collection with SetAllPropertiesEx.
		/// </summary>
		public override ObjectVersionAndProperties SetAllProperties(Vault vault, ObjVer checkedOutObjVer, PropertyValues propertyValues, IInstanceModel instanceModel, ILoggingContext loggingContext)
		{
			loggingContext?.Trace($"Overwrite enabled, updating all properties.");

			if (instanceModel.CancellationTokenSource.Token.IsCancellationRequested)
				return null;
			
			WorkflowHelper.AddWorkflowPropertyIfNecessary(vault, checkedOutObjVer, loggingContext, ref propertyValues);
			// When the configuration is not an AmbConfiguration, hilConfiguration is null and is
			// passed on as null.
			var config = instanceModel.ConfigCanBeNull as AmbConfiguration;
			var hilConfiguration = config?.HilConfiguration;
			HumanInTheLoopHelper.AddReviewPropertyIfNecessary(vault, loggingContext, hilConfiguration, suggestionMappingHelper, ref propertyValues);

			if (instanceModel.CancellationTokenSource.Token.IsCancellationRequested)
				return null;
			
			var allowIncomplete = instanceModel.ConfigCanBeNull.AllowIncompleteMetadata;
			loggingContext?.Debug($"AllowIncompleteMetadata: {allowIncomplete}");
			var setOvap = vault.ObjectPropertyOperations.SetAllPropertiesEx(checkedOutObjVer, true, allowIncomplete, propertyValues); 
			loggingContext?.Trace($"SetAllPropertiesEx attempt complete.");
			return setOvap;
		}

		/// <summary>
		/// Sets the application's system user as last modifier on the checked-out version, then
		/// passes the version that call returns to the base check-in.
		/// </summary>
		protected override void CheckIn(Vault vault, ObjectVersionAndProperties ovap, ObjVer checkedOutObjVer)
		{
			var tvLastModifiedByUser = new TypedValue();
			tvLastModifiedByUser.SetValue(GalreNixType.MFDatatypeLookup, this.Application.SystemUserId);
			ovap = vault.ObjectPropertyOperations.SetLastModificationInfoAdmin(ovap.ObjVer, true, tvLastModifiedByUser, false, null);
			base.CheckIn(vault, ovap, checkedOutObjVer);
		}

		/// <summary>
		/// Non-overwrite path: makes the same workflow and review additions but writes with
		/// SetPropertiesEx, which sets only the given properties and leaves the rest unchanged.
		/// </summary>
		public override ObjectVersionAndProperties SetProperties(Vault vault, ObjVer checkedOutObjVer, PropertyValues propertyValues, IInstanceModel instanceModel, ILoggingContext loggingContext)
		{
			loggingContext?.Debug($"Setting new properties only.");

			if (instanceModel.CancellationTokenSource.Token.IsCancellationRequested)
				return null;
			
			WorkflowHelper.AddWorkflowPropertyIfNecessary(vault, checkedOutObjVer, loggingContext, ref propertyValues);
			var config = instanceModel.ConfigCanBeNull as AmbConfiguration;
			var hilConfiguration = config?.HilConfiguration;
			HumanInTheLoopHelper.AddReviewPropertyIfNecessary(vault, loggingContext, hilConfiguration, suggestionMappingHelper, ref propertyValues);

			if (instanceModel.CancellationTokenSource.Token.IsCancellationRequested)
				return null;
			
			var allowIncomplete = instanceModel.ConfigCanBeNull.AllowIncompleteMetadata;
			loggingContext?.Debug($"AllowIncompleteMetadata: {allowIncomplete}");
			var setOvap = vault.ObjectPropertyOperations.SetPropertiesEx(checkedOutObjVer, propertyValues, allowIncomplete); 
			loggingContext?.Debug($"SetPropertiesEx attempt complete.");
			return setOvap;
		}
	}
}
