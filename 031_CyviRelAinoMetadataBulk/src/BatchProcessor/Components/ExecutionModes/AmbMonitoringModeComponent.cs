/*
 * Runs the monitoring mode: each cycle it decides whether to start a search for objects modified
 * since the last run, and runs that search in the background. CompleteCycle counts cycles under
 * the shared lockObject. Unless the instance is paused, it then checks the interval, whether a
 * search may start and both queues under the instance's LockObject before calling
 * RunVaultManagedObjects. That method records run history and the next run time, then calls
 * GetVaultManagedObjectsObjectVersions. That method builds conditions through GetSearchConditions,
 * pages through the vault in segments and hands each batch to AnalyzeOrEstimateObjectVersions,
 * which estimates or creates jobs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyviRel.AinoMetadataBulk.BatchProcessor.Components.State;
using CyviRel.AinoMetadataBulk.BatchProcessor.Configuration;
using CyviRel.AinoMetadataBulk.Models;
using CyviRel.AinoMetadataClient.Model.Batch;
using CyviRel.BatchProcessor.Components;
using CyviRel.BatchProcessor.Components.ExecutionMode;
using CyviRel.BatchProcessor.Components.Interfaces;
using CyviRel.BatchProcessor.Components.State;
using CyviRel.BatchProcessor.Configuration;
using CyviRel.BatchProcessor.Helpers;
using CyviRel.BatchProcessor.Models;
using CyviRel.Extensibility.Applications;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRelAPI;

namespace CyviRel.AinoMetadataBulk.BatchProcessor.Components.ExecutionModes;

/// <summary>
/// Uses lockObject, elapsedSeconds, monitoringInterval and lastRunUtc from the base class. None of
/// them are declared here.
/// </summary>
public class AmbMonitoringModeComponent : MonitoringModeComponent<AmbInstanceModel, AmbConfiguration>
{
  /// <summary>
  /// Added to the UTC last-search time before it goes into the vault search. With an offset of 2, a
  /// last run at 10:00 UTC is searched as 12:00.
  /// </summary>
  private readonly int timeZoneOffset; // In hours

  public AmbMonitoringModeComponent(int monitoringInterval, int timeZoneOffset)
    : base(monitoringInterval)
  {
    this.timeZoneOffset = timeZoneOffset;
  }

  /// <summary>
  /// Takes lockObject first and, on the non-paused path, the instance's LockObject inside it. Other
  /// code that needs both locks must take them in the same order.
  /// </summary>
  public override void CompleteCycle(AmbInstanceModel instanceModel, IOperationContext operationContext,
    BatchProcessorApplication<AmbConfiguration> application, IBatchProcessorComponent component,
    Action<AmbInstanceModel> logAndSendMetrics)
  {
    lock (lockObject)
    {
      // At the maximum value the counter resets to 0 instead of being incremented past the end of
      // the range.
      if (elapsedSeconds == ulong.MaxValue)
      {
        elapsedSeconds = 0;
      }
      else
      {
        ++elapsedSeconds;
      }

      var applicationContext = application.ApplicationContext;

      var skipScenarioTasks = instanceModel.State.RunState == RunStateEnum.Paused;

      // A paused instance does not refresh the remaining-task count, and its unprocessedTasks
      // stays 0.
      var unprocessedTasks = skipScenarioTasks ? 0 : UpdateTasksRemaining(instanceModel, applicationContext);

      if (skipScenarioTasks)
      {
        // FinishEvaluation is called only while no completion time has been recorded. A MinValue
        // completion time is read as "evaluation not finished yet".
        if (instanceModel.State.EvaluationState.CompletionTime == DateTime.MinValue)
        {
          FinishEvaluation(instanceModel, component, applicationContext, logAndSendMetrics);
        }
      }
      else
      {
        lock (instanceModel.LockObject)
        {
          var hasPassedInterval = HasNMinutesPassed();
          var canSearch = CanSearchLastModified(instanceModel);
          var hasUnprocessedJobs = instanceModel.HasUnprocessedJobs(out _);

          instanceModel.Logger?.Trace(
          $"Checking if can start new search: \r\n" +
          $"Has {monitoringInterval} minutes interval being hit? {hasPassedInterval}\r\n" +
          $"Can start LastModified search? {canSearch}\r\n" +
          $"Has jobs in the metadata queue? {hasUnprocessedJobs}\r\n" +
          $"Has unfinished tasks in the app queue? {unprocessedTasks != 0}");


          // A new search starts only when all four hold: the interval has passed, a last-modified
          // search is allowed, and neither the app task queue nor the instance's job queue has
          // pending work.
          if (hasPassedInterval && canSearch && unprocessedTasks == 0 && !hasUnprocessedJobs)
          {
            var searchParams = new ManagedObjectsSearchParams
            {
              IsEvaluation = false,
              StartFromBeginning = false,
              CheckDuplicates = false,
              SkipAddingAnalyzed = false,
              ProcessEmptyFiles = false,
              SearchLastModified = true //always search for new/modified objects
            };

            // Returns almost at once because the search runs on a background task. That task takes
            // LockObject itself, so it waits until this cycle releases the lock.
            RunVaultManagedObjects(instanceModel, operationContext, application, searchParams,
              BuildScenarioCompletedMessage);
          }
        }
      }

    }
  }

  /// <summary>
  /// Passed as the per-batch action to GetVaultManagedObjectsObjectVersions. An evaluation only
  /// estimates jobs, while a real run creates jobs and queues them on the instance.
  /// </summary>
  protected override void AnalyzeOrEstimateObjectVersions(List<ObjVer> objVers, IOperationContext operationContext,
    IInstanceModel instanceModel, IBatchProcessorApplication application, bool isEvaluation)
  {
    // Requires an AmbInstanceModel. Any other type gives null here, and the next call through it
    // then throws.
    var ambInstanceModel = instanceModel as AmbInstanceModel;

    EstimationResult estimationResult;

    if (isEvaluation)
    {
      estimationResult = ambInstanceModel!.EstimateJobs(application.ApplicationContext, objVers);
    }
    else
    {
      estimationResult = ambInstanceModel!.CreateJobs(application.ApplicationContext, objVers);

      // Checked after CreateJobs. Jobs created during a cancelled run are therefore not queued,
      // and the summary log line is skipped.
      if (instanceModel.CancellationTokenSource.Token.IsCancellationRequested)
      {
        instanceModel.Logger?.Info("Action cancelled, skipping job creation.");

        return;
      }

      ambInstanceModel.AddUnprocessedJobs(application as Application, estimationResult.Jobs);
    }

    instanceModel.Logger?.Info($"Required Jobs: {estimationResult.TotalJobs}, " +
      $"Total Files: {estimationResult.TotalFiles}");
  }

  /// <summary>
  /// Returns without searching when there is no configuration. When the instance is unauthorized,
  /// it also cancels the instance's token, which stops other work that checks that token.
  /// </summary>
  protected override void RunVaultManagedObjects(AmbInstanceModel instanceModel, IOperationContext operationContext,
    BatchProcessorApplication<AmbConfiguration> application, ManagedObjectsSearchParams searchParams,
    Func<AmbInstanceModel, string> logMessageFunction)
  {
    if (instanceModel.ConfigCanBeNull is null)
    {
      return;
    }

    // Blocks the calling thread until the authorization check finishes. In CompleteCycle that
    // thread holds both locks while it waits.
    if (instanceModel.IsUnauthorizedAsync().GetAwaiter().GetResult())
    {
      instanceModel.CancellationTokenSource.Cancel();

      return;
    }

    var state = instanceModel.InstanceState;
    var evaluationState = state.AmbEvaluationState;
    var scenarioState = state.AmbScenarioState;

    // Fire-and-forget: the search runs in the background so the caller's cycle and its locks
    // return right away. Errors inside this task are logged here.
    _ = Task.Run(async () =>
    {
      try
      {
      lock (instanceModel.LockObject)
      {
        // Stays false while the search is in progress. It is set back to true after the try block,
        // whether the search succeeded or failed.
        evaluationState.HasRun = false;

        //if we are searching new/modified objects, we need to include previous runs
        if (searchParams.SearchLastModified)
        {
          // Watchdog runs do not add a run time to the history.
          if (!searchParams.IsWatchdogRun)
          {
            // Newest run time at index 0. The history is then cut to the configured amount, or to
            // the default when no configuration is present.
            scenarioState.LastRuns.Insert(0, DateTime.UtcNow);
            scenarioState.TrimLastRuns(instanceModel.ConfigCanBeNull?.WatchdogConfiguration
                                         .SearchNewObjectLastRunsAmount ??
                                       WatchdogConfiguration.DefaultSearchLastRuns);
          }

          // Once the history holds the configured number of runs, the oldest kept run time becomes
          // a watchdog entry. With an amount of 3 and three runs stored, the last index is taken,
          // which is the oldest of the three.
          if (!scenarioState.ContainsWatchdogEntry &&
              scenarioState.LastRuns.Count >= (instanceModel.ConfigCanBeNull?.WatchdogConfiguration
                                                 .SearchNewObjectLastRunsAmount ??
                                               WatchdogConfiguration.DefaultSearchLastRuns))
          {
            // we are about to run for the Xth time, so add the watchdog entry
            scenarioState.WatchDogs.Insert(0,
              scenarioState.LastRuns[scenarioState.LastRuns.Count - 1]);
          }
        }

        instanceModel.Logger?.Trace($"Setting NextRun for {instanceModel.ModelType}");

        // Computed from monitoringInterval under the instance lock, before the search starts.
        instanceModel.NextRun = instanceModel.CalculateNextRuntimeAccordingToSchedule(this.monitoringInterval);
      }

      DateTime? lastSearchDate = null;

      // A lastRunUtc of MinValue means no previous run is known. The search then gets no date
      // limit and covers all matching objects.
      if (searchParams.SearchLastModified && lastRunUtc != DateTime.MinValue)
      {
        lastSearchDate = lastRunUtc;
      }

      // Runs outside the instance lock, because the vault search can take long. The method takes
      // the lock itself only for short state updates.
      GetVaultManagedObjectsObjectVersions(application, operationContext, instanceModel, searchParams.IsEvaluation,
        searchParams.SkipAddingAnalyzed, searchParams.CheckDuplicates, searchParams.ProcessEmptyFiles,
        searchParams.ProcessMdfs, ManagedObjectUtilities.ProcessObjectVersions, AnalyzeOrEstimateObjectVersions,
        lastSearchDate);
      }
      catch (Exception ex)
      {
        // The exception is logged and swallowed, so the fire-and-forget task never faults. The
        // block below still marks the run as done.
        instanceModel.Logger?.Warn($"Monitoring search failed: {ex}");
      }

      lock (instanceModel.LockObject)
      {
        evaluationState.HasRun = true;
        // Flags that state changed, so the next status message includes this run.
        instanceModel.HasChangedAfterLastMessage = true;
      }
    });
  }

  /// <summary>
  /// Returns early when the configuration is not an AmbConfiguration, when no target state exists,
  /// or when cancellation was already requested. When vault scanning is disabled, no search runs,
  /// but the completion time is still recorded below.
  /// </summary>
  private void GetVaultManagedObjectsObjectVersions(IBatchProcessorApplication application,
    IOperationContext operationContext, IInstanceModel instanceModel, bool isEvaluation, bool skipAddingAnalyzed,
    bool checkDuplicates, bool processEmptyFiles, bool processMdfs,
    ManagedObjectUtilities.ProcessObjectVersionsDelegate processObjectVersions,
    ManagedObjectUtilities.ScenarioObjectVersionsActionByAppDelegate scenarioActionDelegate,
    DateTime? lastSearchDateUtc = null)
  {
    var applicationContext = application.ApplicationContext;
    var vault = applicationContext.PermanentVault;

    if (instanceModel.ConfigCanBeNull is not AmbConfiguration configuration)
    {
      return;
    }

    var targetConfiguration = instanceModel.ConfigCanBeNull?.TargetConfiguration;

    // Evaluation and scenario runs keep separate target states, so their timings do not mix.
    var targets = isEvaluation ? instanceModel.State.EvaluationState.TargetStates : instanceModel.State.ScenarioState.TargetStates;

    var targetState = targets.GetTarget(nameof(Vault));
    if (targetState is null)
    {
      instanceModel.Logger?.Trace("Couldn't get target state for vault.");

      return;
    }

    var cancellationToken = instanceModel.CancellationTokenSource.Token;
    if (cancellationToken.IsCancellationRequested)
    {
      return;
    }

    // Search the vault.
    if (targetConfiguration!.VaultConfiguration.Enabled)
    {
      instanceModel.Logger?.Trace("Vault scan is enabled.");

      var vaultConfiguration = targetConfiguration.VaultConfiguration;
      var filter = vaultConfiguration.VaultSearchFilterCriteria;

      DateTime? searchlastModified = null;
      if (lastSearchDateUtc.HasValue)
      {
        // The search runs in local time, so the UTC date is moved by timeZoneOffset hours.
        searchlastModified = lastSearchDateUtc.Value.AddHours(timeZoneOffset); // Get local time for search
      }

      var searchConditions = GetSearchConditions(configuration, filter, vault, processEmptyFiles, processMdfs,
        application.SystemUserId, instanceModel.Logger, searchlastModified);

      // Starts from the instance's current segment, with pages of SegmentSize.
      var helper = new SegmentedSearchHelper(vaultConfiguration.SegmentSize, instanceModel.State.CurrentSegment);
      var vaultSearchResults = helper.FindAll(searchConditions, applicationContext.PermanentVault, instanceModel,
        instanceModel.CancellationTokenSource.Token).GetEnumerator();

      var currentObjectVersions = new List<ObjVer>();

      lock (instanceModel.LockObject)
      {
        // A dated search records its start in the last-modified fields and a full search in the
        // managed fields. UpdateServerWithLocalEntries then sends the new value on.
        if (lastSearchDateUtc.HasValue)
        {
          targetState.LastModifiedRetrievalStartTime = DateTime.UtcNow;
        }
        else
        {
          targetState.ManagedRetrievalStartTime = DateTime.UtcNow;
        }

        targets.UpdateServerWithLocalEntries();
      }

      // Cancellation is checked before each result. Breaking out drops the partial batch that has
      // not been handed on yet.
      while (vaultSearchResults.MoveNext())
      {
        cancellationToken = instanceModel.CancellationTokenSource.Token;
        if (cancellationToken.IsCancellationRequested)
        {
          break;
        }

        currentObjectVersions.Add(vaultSearchResults.Current.ObjVer);

        // Results are handed on in full segments, and the remainder after the loop. With a
        // SegmentSize of 500 and 1,200 results, batches of 500, 500 and 200 are processed.
        if (currentObjectVersions.Count == vaultConfiguration.SegmentSize)
        {
          instanceModel.Logger?.Debug($"Retrieved {currentObjectVersions.Count} vault managed results.");

          var processedFiles = processObjectVersions(currentObjectVersions, applicationContext, instanceModel, isEvaluation,
            skipAddingAnalyzed, processEmptyFiles);

          scenarioActionDelegate(processedFiles, operationContext, instanceModel, application, isEvaluation);

          currentObjectVersions.Clear();
        }
      }

      // A cancelled search returns here without recording any completion time.
      cancellationToken = instanceModel.CancellationTokenSource.Token;
      if (cancellationToken.IsCancellationRequested)
      {
        return;
      }

      if (currentObjectVersions.Count > 0)
      {
        instanceModel.Logger?.Debug($"Retrieved {currentObjectVersions.Count} vault managed results.");

        var processedFiles = processObjectVersions(currentObjectVersions, applicationContext, instanceModel, isEvaluation,
          skipAddingAnalyzed, processEmptyFiles);

        scenarioActionDelegate(processedFiles, operationContext, instanceModel, application, isEvaluation);
      }
    }

    lock (instanceModel.LockObject)
    {
      if (lastSearchDateUtc.HasValue)
      {
        // Only the last-modified path resets its start time to MinValue. The managed path leaves
        // ManagedRetrievalStartTime set.
        targetState.LastModifiedRetrievalCompletionTime = DateTime.UtcNow;
        targetState.LastModifiedRetrievalStartTime = DateTime.MinValue;
      }
      else
      {
        targetState.ManagedRetrievalCompletionTime = DateTime.UtcNow;
      }

      targets.UpdateServerWithLocalEntries();
    }
  }

  /// <summary>
  /// Starts from the conditions built from the configured filter. With a last search date, it
  /// rewrites conditions that clash with the monitoring search and adds any that are missing.
  /// Without a date, the filter's conditions are returned as they are.
  /// </summary>
  private CyviRelAPI.SearchConditions GetSearchConditions(AmbConfiguration configuration,
    VaultSearchFilterCriteria filter, Vault vault, bool processEmptyFiles, bool processMdfs, int sysUserId,
    CyviRel.VAF.Configuration.Logging.ILogger? logger,
    DateTime? lastSearchDate = null)
  {
    var searchConditions = filter.GetSearchConditions(vault, processEmptyFiles, processMdfs);

    // normal search runs, which have only find objects last modified recently
    if (lastSearchDate is not null)
    {
      var resolvedCfg = new ResolvedHilConfig();
      // resolved is true only when human-in-the-loop is enabled and its configuration checks out
      // for this vault. resolvedCfg is filled by that check.
      var resolved = configuration.HilConfiguration.HilEnabled &&
        Helpers.HumanInTheLoopHelper.IsValid(configuration.HilConfiguration, vault, out _, out resolvedCfg);

      var hasModifiedPropertyCondition = false;
      var hasHilPropertyCondition = false;

      // The loop runs from 1 to Count, so this collection is indexed from 1.
      for (var i = 1; i <= searchConditions.Count; i++)
      {
        var currentCondition = searchConditions[i];

        if (currentCondition.Expression.Type == MFExpressionType.MFExpressionTypePropertyValue)
        {
          if (currentCondition.Expression.DataPropertyValuePropertyDef ==
              (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefLastModified)
          {
            // The search filter is searching the last modified datetime property

            if (logger is not null)
            {
              logger.Warn($"Colliding search for last modified time stamp." +
                $"Using the latest from configured {currentCondition.TypedValue.DisplayValue} " +
                $"and the last search time stamp {lastSearchDate.Value}");
            }

            // Let's see if the time stamp from filter is bigger/later than the current last search stamp.
            var filterStamp = currentCondition.TypedValue.Value as System.DateTime? ?? System.DateTime.MinValue;
            // The later of the two times is kept. If the filter's time is earlier than the last
            // search, the last search time replaces it. Otherwise the filter's narrower time
            // stays.
            if ((DateTime)lastSearchDate > filterStamp)
            {
              // we should use the timestamp from the last search.
              currentCondition.TypedValue.SetValue(GalreNixType.MFDatatypeTimestamp, lastSearchDate.Value);
            }
            // Else we use the time stamp from the search condition. So do nothing.

            hasModifiedPropertyCondition = true;
          }
          else if (resolved)
          {
            // A filter on the human-in-the-loop property that asks for a value is swapped, at the
            // same index, for a condition that the property is empty. A filter that already
            // matches empty is left alone.
            if (currentCondition.Expression.DataPropertyValuePropertyDef == resolvedCfg.PropertyDefinition.ID)
            {
              hasHilPropertyCondition = true;

              if (!currentCondition.TypedValue.IsNULL())
              {
                var searchCondition = new SearchCondition
                {
                  ConditionType = MFConditionType.MFConditionTypeEqual
                };
                searchCondition.Expression.SetPropertyValueExpression(resolvedCfg.PropertyDefinition.ID,
                  MFParentChildBehavior.MFParentChildBehaviorNone);
                searchCondition.TypedValue.SetValueToNULL(GalreNixType.MFDatatypeLookup);

                searchConditions[i] = searchCondition;

                if (logger is not null)
                {
                  logger.Warn($"Colliding search for {resolvedCfg.PropertyDefinition.Name} property." +
                    $"Search condition updated to look for objects where this property " +
                    $"is not set up.");
                }
              }
            }
          }
          else if (currentCondition.Expression.DataPropertyValuePropertyDef == 23) // Last modified by
          {
            // Counts as the exclusion condition, so no further last-modified-by condition is added
            // below.
            hasHilPropertyCondition = true;

            // Make the condition say that Last modified By is not the same as the Aino user's ID
            currentCondition.ConditionType = MFConditionType.MFConditionTypeNotEqual;
            // The condition is turned into "not equal to the system user", so objects the
            // application changed itself are skipped.
            currentCondition.TypedValue.SetValue(GalreNixType.MFDatatypeLookup, sysUserId);

            if (logger is not null)
            {
              logger.Warn($"Colliding search for the Last Modified By property. " +
                $"Search condition updated to look for objects not last modified by Aino.");
            }
          }
        }
      }

      // Without a last-modified condition in the filter, the search would not be limited to recent
      // changes, so a condition of at least the last search time is added.
      if (!hasModifiedPropertyCondition)
      {
        var searchCondition = new CyviRelAPI.SearchCondition
        {
          ConditionType = MFConditionType.MFConditionTypeGreaterThanOrEqual
        };
        searchCondition.Expression.SetPropertyValueExpression((int)MFBuiltInPropertyDef
          .MFBuiltInPropertyDefLastModified, MFParentChildBehavior.MFParentChildBehaviorNone);

        searchCondition.TypedValue.SetValue(GalreNixType.MFDatatypeTimestamp, lastSearchDate.Value);
        searchConditions.Add(-1, searchCondition);
      }

      // Exactly one exclusion is added. With human-in-the-loop resolved, the condition is that its
      // property is empty. Otherwise, the last modifier must not be the system user.
      if (!hasHilPropertyCondition)
      {
        if (resolved)
        {
          // Normal Viewer property condition
          var searchCondition = new CyviRelAPI.SearchCondition
          {
            ConditionType = MFConditionType.MFConditionTypeEqual
          };
          searchCondition.Expression.SetPropertyValueExpression(resolvedCfg.PropertyDefinition.ID,
            MFParentChildBehavior.MFParentChildBehaviorNone);
          searchCondition.TypedValue.SetValueToNULL(GalreNixType.MFDatatypeLookup);
          searchConditions.Add(-1, searchCondition);
        }
        else // last modified by
        {
          // don't analyze objects that were last modified by Aino
          var searchCondition = new CyviRelAPI.SearchCondition
          {
            ConditionType = MFConditionType.MFConditionTypeNotEqual
          };
          searchCondition.Expression.SetPropertyValueExpression((int)MFBuiltInPropertyDef
            .MFBuiltInPropertyDefLastModifiedBy, MFParentChildBehavior.MFParentChildBehaviorNone);

          searchCondition.TypedValue.SetValue(GalreNixType.MFDatatypeLookup, sysUserId);

          searchConditions.Add(-1, searchCondition);
        }
      }

      // otherwise we are running a scenario run, which ignores the last run date.
    }

    // Logs the final conditions as JSON at trace level, after every rewrite and addition.
    logger?.Trace($"Search conditions: {new SearchConditionsJA(searchConditions).ToJson()}");

    return searchConditions;
  }
}
