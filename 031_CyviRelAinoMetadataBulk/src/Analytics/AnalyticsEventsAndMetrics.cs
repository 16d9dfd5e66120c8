/*
 * String identifiers for analytics event names and metric names, held as static readonly fields
 * rather than constants, so code that reads them gets the value at run time instead of a copy
 * compiled into it.
 */
namespace CyviRel.AinoMetadataBulk.Analytics
{
  public static class AnalyticsEvents
  {
    public static readonly string EvaluationStart = "EVAL_START";
    public static readonly string EvaluationComplete = "EVAL_COMPLETE";
    public static readonly string EvaluationStop = "EVAL_STOP";
    public static readonly string ScenarioComplete = "SCENARIO_COMPLETE";
    public static readonly string ScenarioStart = "SCENARIO_START";
    public static readonly string ScenarioStop = "SCENARIO_STOP";
    /// <summary>
    /// The four batch identifiers mark creation, completion, failure of a whole batch and failure
    /// of a single job inside a batch.
    /// </summary>
    public static readonly string BatchCreated = "BATCH_CREATED";
    public static readonly string BatchCompleted = "BATCH_COMPLETED";
    public static readonly string BatchFailed = "BATCH_FAILED";
    public static readonly string BatchSingleJobFailed = "BATCH_SINGLE_JOB_FAILED";
  }

  public static class AnalyticsMetrics
  {
    public static readonly string Duration = "Duration";
    public static readonly string Count = "Count";
    public static readonly string ErrorCount = "ErrorCount";
    public static readonly string PropertiesAddedViaIML = "PropertiesAddedViaIml";
    public static readonly string ObjectsFiltered = "ObjectsFiltered";
    public static readonly string ObjectsModified = "ObjectsModified";
  }
}
