/*
 * Holds a title, an instance heading, a circle CSS class and key-value configuration text; the
 * dictionary starts empty.
 */
using System.Collections.Generic;

namespace CyviRel.BatchProcessor.PageRender.Models
{
    public class ConfigPanelModel
    {
        public string Title { get; set; }
        public string InstanceHeading { get; set; }
        public string CircleClass { get; set; }
        public Dictionary<string, string> ConfigurationContent { get; set; } = new Dictionary<string, string>();
    }
}
