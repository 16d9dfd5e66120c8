/*
 * Holds a value list synchronizer status and three timestamps for display on a dashboard, with no
 * logic of its own.
 */
using System;

namespace CyviRel.AinoMetadataBulk.Dashboards.Model
{
    internal class ValueListSynchronizerDashboardData
    {
        public ValueList.ValueListSynchronizerStatus Status { get; set; }
        /// <summary>
        /// Each DateTime stays at DateTime.MinValue until a caller assigns it.
        /// </summary>
        public DateTime CurrentTaskActivation { get; set; }
        public DateTime LastOperationCompleted { get; set; }
        public DateTime NextTaskActivation { get; set; }
    }
}
