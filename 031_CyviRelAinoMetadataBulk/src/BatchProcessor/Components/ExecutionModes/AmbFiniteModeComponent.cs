/*
 * Runs one finite batch run for the metadata app: it checks authorization while running, filters
 * and records object versions, estimates or creates jobs, and decides at the end of each cycle
 * whether the evaluation or scenario is finished. ProcessObjectVersions skips versions that carry
 * property 102 and records the rest on the evaluation or scenario state.
 * AnalyzeOrEstimateObjectVersions only estimates in evaluation, but otherwise creates jobs and
 * queues them as unprocessed on the instance model. CompleteCycle reads that queue and the
 * remaining task count to finish the scenario. Every step checks the instance model's cancellation
 * token, and StopScenario cancels batches before stopping.
 */
using CyviRel.AinoMetadataBulk.BatchProcessor.Components.State;
using CyviRel.AinoMetadataBulk.BatchProcessor.Configuration;
using CyviRel.AinoMetadataBulk.Helpers;
using CyviRel.AinoMetadataBulk.Models;
using CyviRel.BatchProcessor.Components;
using CyviRel.BatchProcessor.Components.ExecutionMode;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRel.BatchProcessor.Components.State;
using CyviRel.BatchProcessor.Models;
using CyviRel.Extensibility.Applications;
using CyviRelAPI;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Components.ExecutionModes
{
    /// <summary>
    /// Represents the finite mode component for a BP. 
    /// </summary>
    public class AmbFiniteModeComponent : FiniteModeComponent<AmbInstanceModel, AmbConfiguration>
    {
        public AmbFiniteModeComponent()
        {
        }

        public override void CompleteCycle(AmbInstanceModel instanceModel, IOperationContext operationContext, BatchProcessorApplication<AmbConfiguration> application, IBatchProcessorComponent component, Action<AmbInstanceModel> logAndSendMetrics)
        {
            IApplicationContext context = application.ApplicationContext;
            // A paused run never calls UpdateTasksRemaining and counts as zero remaining tasks, so
            // only the evaluation branch below can finish it.
            var isPaused = instanceModel.State.RunState == RunStateEnum.Paused;
            var tasksRemaining = isPaused ? 0 : UpdateTasksRemaining(instanceModel, context);
            instanceModel.Logger?.Info($"Tasks remaining: {tasksRemaining}");

            // write metrics to database and log (success)
            if (isPaused)
            {
                // CompletionTime still at DateTime.MinValue means the evaluation has not been
                // finished yet, so FinishEvaluation runs at most once for it.
                if (instanceModel.State.EvaluationState.CompletionTime == DateTime.MinValue)
                {
                    FinishEvaluation(instanceModel, component, context, logAndSendMetrics);
                }
            }
            else
            {
                // All three must hold. For example, if tasksRemaining is 0 but one job is still
                // unprocessed, the scenario keeps running and this check repeats next cycle.
                if (instanceModel.State.ScenarioState.CompletionTime == DateTime.MinValue &&
                    tasksRemaining == 0 &&
                    !instanceModel.HasUnprocessedJobs(out var _))
                {
                    FinishScenario(instanceModel, component, context, application, logAndSendMetrics);
                }
            }
            // Runs on every cycle, whether or not anything finished. It sends a "Refresh" action
            // for this instance with a JSON payload such as {"domainPath": "<service guid>"}.
            var jsonState = new Dictionary<string, object>
            {
                {"domainPath", AmbService.ServiceGuid }
            };

            application.ApplicationContext.PermanentVault.ExtensionMethodOperations.ExecuteVaultExtensionMethodEx(
                Application.AppGuid.ToString("D"),
                AmbService.ServiceGuid.ToString("D"),
                instanceModel.InstanceId,
                CommandHelper.GetActionCommand("Refresh"),
                JsonConvert.SerializeObject(jsonState)
            );
        }

        protected override void AnalyzeOrEstimateObjectVersions(List<ObjVer> objVers, IOperationContext operationContext,
            IInstanceModel instanceModel, IBatchProcessorApplication application, bool isEvaluation)
        {
            // The instance model must be an AmbInstanceModel; any other type makes this null and
            // the next call throws.
            AmbInstanceModel ambInstanceModel = instanceModel as AmbInstanceModel;
            EstimationResult estimationResult;

            if (isEvaluation)
            {
                estimationResult = ambInstanceModel.EstimateJobs(application.ApplicationContext, objVers);
            }
            else
            {
                estimationResult = ambInstanceModel.CreateJobs(application.ApplicationContext, objVers);

                // The check comes after CreateJobs returns, so jobs built during a cancelled run
                // are neither queued as unprocessed nor logged.
                if (instanceModel.CancellationTokenSource.Token.IsCancellationRequested)
                {
                    instanceModel.Logger?.Info($"Action cancelled, skipping job creation.");
                    return;
                }

                ambInstanceModel.AddUnprocessedJobs(application as Application, estimationResult.Jobs);
            }

            instanceModel.Logger?.Info($"Required Jobs: {estimationResult.TotalJobs}, ",
                 $"Total Files: {estimationResult.TotalFiles}");
        }

        protected override void RunVaultManagedObjects(AmbInstanceModel instanceModel, IOperationContext operationContext,
            BatchProcessorApplication<AmbConfiguration> application, ManagedObjectsSearchParams searchParams, Func<AmbInstanceModel, string> logMessageFunction)
        {
            // Without a configuration the cycle does nothing.
            if (instanceModel.ConfigCanBeNull is null)
            {
                return;
            }
            var state = instanceModel.InstanceState;

            // Authorization is checked only while the state is Running. The async check is waited
            // on synchronously, and only a true result stops the scenario.
            if (state.RunState == RunStateEnum.Running)
            {
                var unAuthorized = instanceModel.IsUnauthorizedAsync().GetAwaiter().GetResult();
                if (unAuthorized == true)
                {
                    instanceModel.StopScenario(application, "Unauthorized to run the scenario. Stopping.");
                    return;
                }
            }
        }


        /// <summary>
        /// Processes a list of object versions.
        /// </summary>
        /// <param name="objectVersions">The object versions to analyze.</param>
        /// <param name="applicationContext">Vault where the objects are located at.</param>
        /// <param name="instanceModel">The instance of the workflow for the objects.</param>
        /// <param name="isEvaluation">
        /// Whether the processing is for evaluation purposes or not 
        /// (i.e. the objects are not actually put into the realm).
        /// </param>
        /// <param name="skipAddingAnalyzed">Whether to skip adding null objects to the list of analyzed objects.</param>
        /// <param name="processEmptyFiles">Whether to process empty files</param>
        public static List<ObjVer> ProcessObjectVersions(IEnumerable<ObjVer> objectVersions,
        IApplicationContext applicationContext, IInstanceModel instanceModel, bool isEvaluation, bool skipAddingAnalyzed, bool processEmptyFiles)
        {
            var analyzedObjectVersions = new List<ObjVer>();

            try
            {
                var analyzedObjects = new List<ObjectReference>();
                foreach (var objectVersion in objectVersions)
                {
                    // Cancellation ends the loop early. The versions gathered so far are still
                    // returned, but the block below is skipped, so none of them is recorded in
                    // state.
                    if (instanceModel.CancellationTokenSource.Token.IsCancellationRequested)
                    {
                        break;
                    }
                    // ExternalObjectType_ID = 102; it is not available in the interop assembly
                    if (applicationContext.PermanentVault.ObjectOperations.
                        GetObjectVersionAndProperties(objectVersion).Properties.
                        SearchForPropertyEx(102, true) != null)
                    {
                        // Each version costs one fetch of its properties. A version with property
                        // 102 set is logged and left out of both lists.
                        instanceModel.Logger?.Warn($"Skipping a managed object object from the external repo, ",
                                                    $"objID = {objectVersion.ID}");
                        continue;
                    }
                    // State tracks objects by ObjID, without the version, while the returned list
                    // keeps the full ObjVer.
                    analyzedObjects.Add(new ObjectReference(objectVersion.ObjID));

                    analyzedObjectVersions.Add(objectVersion);

                }

                // For example, with 10 versions and cancellation after 4, 4 versions are returned
                // and nothing is added to either state.
                if (instanceModel.CancellationTokenSource.Token.IsCancellationRequested is false)
                {
                    if (isEvaluation)
                    {
                        if (analyzedObjects.Count > 0)
                        {
                            instanceModel.State.EvaluationState.AddMultipleObjects(analyzedObjects);
                        }
                    }
                    else
                    {
                        if (analyzedObjects.Count > 0)
                        {
                            instanceModel.State.ScenarioState.AddMultipleObjects(analyzedObjects);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed. The method then returns the versions
                // collected before the failure, which may not have been recorded in state.
                instanceModel.Logger?.Error(ex, $"ManagedObjectUtilities: Could not process managed objects.");
            }

            return analyzedObjectVersions;
        }

        public override void StopScenario(AmbInstanceModel instanceModel, BatchProcessorApplication<AmbConfiguration> application, string msg)
        {
            // Batches are cancelled before the base stop logic runs, so in-flight batch work sees
            // cancellation first.
            instanceModel.CancelAllBatches();
            base.StopScenario(instanceModel, application, msg);
        }
    }
}
