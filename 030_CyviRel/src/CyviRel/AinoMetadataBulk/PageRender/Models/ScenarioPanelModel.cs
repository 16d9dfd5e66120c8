/*
 * Describes the scenario panel: its description, buttons, discovery messages, an optional error,
 * and flags that choose whether a progress bar or a spinner appears.
 */
using CyviRel.BatchProcessor.PageRender.Models;
using System;
using System.Collections.Generic;

namespace CyviRel.AinoMetadataBulk.PageRender.Models
{
    public class ScenarioPanelModel
    {
        public string CircleClass { get; set; }
        public string Description { get; set; }
        public List<ActionButtonModel> ActionButtons { get; set; }
        /// <summary>
        /// Only the progress bar defaults to a non-null object. ActionButtons and DiscoveryMessages
        /// stay null until they are assigned.
        /// </summary>
        public ProgressBarModel ProgressBarModel { get; set; } = new ProgressBarModel(); 
        public List<(string label, string value)> DiscoveryMessages { get; set; }
        public bool ShowProgressBar { get; set; }
        public bool ShowSpinner { get; set; }
        public bool EvaluationActive { get; set; }

        public string? Error { get; set; }

        /// <summary>
        /// The random query value, from 1 to 9,999,999, is chosen once per model instance. It makes
        /// the image URL differ between instances.
        /// </summary>
        public string SpinnerStyle { get; } = "background: url('img/loading.gif?rnd=" +
            new Random().Next(1, 10000000).ToString() +
            "') no-repeat center; margin: auto; width: 90%; height: 100px; text-align: center;";
    }
}
