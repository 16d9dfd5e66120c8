/*
 * Holds the command, title, CSS class and label for one action button.
 */
namespace CyviRel.BatchProcessor.PageRender.Models
{
    public class ActionButtonModel
    {
        public string Command { get; set; }
        public string Title { get; set; }
        public string Class { get; set; }
        public string Label { get; set; }
    }
}
