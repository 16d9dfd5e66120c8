/*
 * Holds the log entries for the log panel and builds the inline CSS for the small colored bar
 * shown before each entry.
 */
using System.Collections;
using System.Collections.Generic;

using CyviRel.AIVaultAppFramework;
using CyviRel.AIVaultAppFramework.Models;

using CyviRel.BatchProcessor.PageRender.Models;

namespace CyviRel.BatchProcessor.PageRender.Models
{
    public class LogPanelModel
    {
        /// <summary>
        /// This class does not sort Logs, so the displayed order is whatever order the caller
        /// supplies.
        /// </summary>
        public string Title { get; } = "Log Messages (Sorted From Newest to Oldest)";
        
        public IList<LogEntry> Logs { get; set; }

        /// <summary>
        /// Determines the color of the indicator |-| in front of the log entry by severity.
        /// </summary>
        public static string GetLevelIndicatorStyle(LogEntry logEntry)
        {
            string color;

            // The level's ordinal is matched against LogLevel.Levels values. Error and Critical
            // share the same red, and any ordinal not listed falls to grey.
            switch (logEntry.Level.Ordinal)
            {
                case (int)LogLevel.Levels.Error:
                    color = "rgb(255,42,4)"; // red
                    break;
                case (int)LogLevel.Levels.Critical:
                    color = "rgb(255,42,4)"; // red
                    break;
                case (int)LogLevel.Levels.Warning:
                    color = "rgb(255,176,61)"; // orange
                    break;
                case (int)LogLevel.Levels.Success:
                    color = "rgb(0,226,0)"; //green
                    break;
                case (int)LogLevel.Levels.Notification:
                    color = "rgb(100,217,255)"; // blue
                    break;
                default:
                    color = "rgb(123,129,138)"; // grey
                    break;
            }
            // Returns the fixed box styles followed by the color, so Warning ends in
            // "background-color:rgb(255,176,61)".
            return "display:inline-block;margin-right:4px;height:16px;width:5px;vertical-align:-3px;" + $"background-color:{color}";
        }

    }


}
