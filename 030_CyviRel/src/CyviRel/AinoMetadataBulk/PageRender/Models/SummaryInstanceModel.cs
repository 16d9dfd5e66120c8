/*
 * Holds the state of one configured instance for its summary card. This covers identity, enabled
 * and removal flags, and scenario and evaluation status with their spinners. It also holds
 * progress figures as preformatted strings, an optional error and a report link. RemoveCommand is
 * derived from InstanceId each time it is read.
 */
using CyviRel.AinoMetadataBulk.PageRender.Models;
using System;

namespace CyviRel.AinoMetadataBulk.PageRender.Models
{
    public class SummaryInstanceModel
    {
        public bool Enabled { get; set; }
        public bool Removable { get; set; }
        public string InstanceId { get; set; }
        public string DomainId { get; set; }
        public string InstanceName { get; set; }
        /// <summary>
        /// Defaults to empty rather than null.
        /// </summary>
        public string AlertMessage { get; set; } = "";
        public string CircleClass { get; set; }
        /// <summary>
        /// Guid.Parse throws on a null or non-GUID InstanceId. "N" gives 32 hex digits without
        /// hyphens, for example "0f8fad5b-d9cb-469f-a165-70867728950e" becomes
        /// "RemoveConfiguration_0f8fad5bd9cb469fa16570867728950e".
        /// </summary>
        public string RemoveCommand => $"RemoveConfiguration_{Guid.Parse(InstanceId).ToString("N")}";
        public string? ReportLink { get; set; }
        public string? ScenarioDescription { get; set; }
        public bool RunIndefinitely { get; set; }
        public bool Idle { get; set; }
        public bool ActiveScenario { get; set; }

        // Evaluation
        public bool IsEvaluation { get; set; }
        public string? EvaluationStatus { get; set; }
        public bool ShowEvaluationSpinner { get; set; }

        // Progress
        public string ProcessedCount { get; set; }
        public string ModificationsCount { get; set; }
        public string ProgressRate { get; set; }

        // Other
        public bool ShowScenarioSpinner { get; set; }
        public string? Error { get; set; }
        /// <summary>
        /// The width is 50% here, whereas the panel models use 90%.
        /// </summary>
        public string SpinnerStyle { get; } = "background: url('img/loading.gif?rnd=" +
            new Random().Next(1, 10000000).ToString() +
            "') no-repeat center; margin: auto; width: 50%; height: 100px; text-align: center;";

    }
}
