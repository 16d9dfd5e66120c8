/*
 * Holds the title, status circle, header and footer text and usage rows for the subscription
 * panel.
 */
using System.Collections.Generic;

namespace CyviRel.AinoMetadataBulk.PageRender.Models
{
    public class LlmUsagePanelModel
    {
        public string? Title { get; set; } = string.Empty;
        public string? CircleClass { get; set; } = string.Empty;
        public string? HeaderMsg { get; set; } = string.Empty;
        public List<(string label, string value)> UsageContent { get; set; } = new List<(string label, string value)>();
        public string? FooterMsg { get; set; }
        /// <summary>
        /// This is an exact, case-sensitive match. "ui-icon circle-red" gives true, while null or
        /// any other class gives false.
        /// </summary>
        public bool IsRateLimited { get => CircleClass == "ui-icon circle-red"; }
    }
}
