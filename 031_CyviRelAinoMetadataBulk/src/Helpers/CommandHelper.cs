/*
 * Turns a command name into its "Action…Cmd" identifier and keeps a table of the configured
 * commands, each paired with optional confirmation text.
 */
namespace CyviRel.AinoMetadataBulk.Helpers
{
    using System.Collections.Generic;

    public static class CommandHelper
    {
        /// <summary>
        /// The name is inserted unchanged, so "Play" gives "ActionPlayCmd" and a null name gives
        /// "ActionCmd".
        /// </summary>
        public static string GetActionCommand(string command)
            => $"Action{command}Cmd";
    
        /// <summary>
        /// A null value means the command has no confirmation text; only Restart and ResetMetrics
        /// carry one. Keys come from nameof, so they follow the Commands member names.
        /// </summary>
        public static Dictionary<string, string> AmbConfiguredCommands { get; } = new Dictionary<string, string>
        {
            { nameof(Commands.Play), default },
            { nameof(Commands.Pause), default },
            { nameof(Commands.Restart), @"You are about to restart the content analysis. Select OK to continue." }, 
            { nameof(Commands.Start), default },
            { nameof(Commands.Evaluate), default },
            { nameof(Commands.StopEvaluation), default },
            { nameof(Commands.StopScenario), default },
            { nameof(Commands.Refresh), default },
            { nameof(Commands.GetBatchResults), default },
            { nameof(Commands.ResumeVaultSearch), default },
            { nameof(Commands.SendAnalytics), default },
            { nameof(Commands.ResetMetrics), "Click OK to reset the metrics." }
        };
    }
}
