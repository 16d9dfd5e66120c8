namespace CyviRel.AinoMetadataBulk.Helpers
{
    /// <summary>
    /// The commands of an instance; <see cref="CommandHelper"/> names each "Action{name}Cmd".
    /// </summary>
    public enum Commands
    {
        Play,
        Pause,
        Restart,
        Start,
        Evaluate,
        StopEvaluation,
        StopScenario,
        Refresh,
        GetBatchResults,
        ResumeVaultSearch,
        SendAnalytics,
        ResetMetrics
    }
}
