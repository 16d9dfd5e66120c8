/*
 * Holds the title, status circle class and ordered label and value rows for an information panel.
 */
using System.Collections.Generic;

namespace AinoMetadataBulk.PageRender.Models
{
    public class InfoPanelModel
    {
        public string Title { get; set; }
        public string CircleClass { get; set; }
        public List<(string label, string value)> ConfigurationContent { get; set; } = new List<(string label, string value)>();
    }
}
