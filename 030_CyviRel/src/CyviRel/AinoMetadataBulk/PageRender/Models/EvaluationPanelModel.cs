/*
 * Carries the state of the evaluation panel: its status circle, an optional spinner, the message
 * and result pairs, and the action buttons.
 */
using CyviRel.BatchProcessor.PageRender.Models;
using System;
using System.Collections.Generic;

namespace CyviRel.AinoMetadataBulk.PageRender.Models
{
    public class EvaluationPanelModel
    {
        public string CircleClass { get; set; }
        public bool ShowSpinner { get; set; }
        public string SpinnerMessage { get; set; }
        public List<(string message, string result)> EvaluationMessages { get; set; }

        public List<ActionButtonModel> ActionButtons { get; set; } = new List<ActionButtonModel>();

        /// <summary>
        /// Random.Next(1, 10000000) yields 1 to 9,999,999. The value is fixed per instance, so the
        /// image URL varies between models.
        /// </summary>
        public string SpinnerStyle { get; } = "background: url('img/loading.gif?rnd=" +
            new System.Random().Next(1, 10000000).ToString() +
            "') no-repeat center; margin: auto; width: 90%; height: 100px; text-align: center;";
    }
}
