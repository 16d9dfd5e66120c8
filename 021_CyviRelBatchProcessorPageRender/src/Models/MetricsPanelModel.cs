/*
 * Holds a title and named lists of preformatted metric strings. FormattedMetrics has no default
 * and starts null.
 */
using System;
using System.Collections.Generic;




namespace CyviRel.BatchProcessor.PageRender.Models
{
    public class MetricsPanelModel
    {
        public Dictionary<string, List<string>> FormattedMetrics { get; set; }

        public string Title { get; set; } = String.Empty;

    }
}
